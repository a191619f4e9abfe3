// The host's part: builds the scenes in code, runs the frames, takes typed commands.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Holds each object that has already been sent Start; HashSet.Add returns true only the first
// time, so Frame sends Start once per object.
var started = new HashSet<GameObject>();
Load("StartScene");
// Each input line is one command, and the loop ends when ReadLine returns null at the end of
// input.
for (string command; (command = Console.ReadLine()) != null;)
{
    var words = command.Split(' ');
    var ball = GameObject.FindObjectOfType<Rigidbody2D>();
    // The mouse button counts as held only during a drag command; every other command releases it
    // before its frames run.
    Input.mouseButton0 = words[0] == "drag";
    switch (words[0])
    {
        case "click":
            GameObject.FindObjectOfType<StartClick>()?.StartGame();
            break;
        case "drag":
            Input.mousePosition = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
            break;
        case "release":
            ball?.gameObject.SendMessage("OnMouseUp");
            break;
        // The collision carries the ball's velocity and goes to both the ball and the named
        // object; with no ball, the command only runs frames.
        case "hit" when ball != null:
            var hit = new Collision2D { relativeVelocity = ball.velocity };
            ball.gameObject.SendMessage("OnCollisionEnter2D", hit);
            GameObject.scene.Find(o => o.name == words[1])?.SendMessage("OnCollisionEnter2D", hit);
            break;
    }
    // Each frame advances time by 0.02 s, so "wait 3" runs 3 × 50 = 150 frames; any other command
    // runs 10.
    for (var frame = Math.Round(words[0] == "wait" ? float.Parse(words[1]) * 50 : 10); frame > 0; frame--)
    {
        Frame();
    }
    var line = string.Join(" ", GameObject.scene.Select(o => o.name)) + $" turns {PlayerPrefs.GetInt("PlayerTurns")} enemies {GameManager.EnemiesLeft}";
    ball = GameObject.FindObjectOfType<Rigidbody2D>();
    line += ball == null ? "" : $" at {ball.position} velocity {ball.velocity} gravity {ball.gravityScale}";
    // Any Text content is added after a space; with no Text component, null adds nothing to the
    // line.
    Console.WriteLine(line + GameObject.FindObjectOfType<Text>()?.text.Insert(0, " "));
}

void Load(string sceneName)
{
    // The ball is made before the scene is cleared, so it is not in the new scene; in Game it only
    // reaches the manager as PlayerBall.
    var ball = new GameObject("ball", typeof(Rigidbody2D), typeof(PlayerScript));
    // Cleared so the load that Frame starts is not repeated on the next frame.
    SceneManager.loading = null;
    GameObject.scene.Clear();
    MonoBehaviour.invokes.Clear();
    if (sceneName == "Game")
    {
        new GameObject("manager", typeof(GameManager)).GetComponent<GameManager>().PlayerBall = ball;
        new GameObject("brick", typeof(BrickScript));
        new GameObject("enemy1", typeof(EnemyScript));
        new GameObject("enemy2", typeof(EnemyScript));
        return;
    }
    if (sceneName == "ClosingScene")
    {
        new GameObject("result", typeof(Text), typeof(DisplayResults));
    }
    // Any scene name other than Game gets the start object, after the result object in
    // ClosingScene.
    new GameObject("start", typeof(StartClick));
}

void Frame()
{
    // Works on a snapshot, so objects created during this frame's Update first get Start and
    // Update on the next frame.
    var objects = GameObject.scene.ToList();
    objects.Where(started.Add).ToList().ForEach(o => o.SendMessage("Start"));
    objects.ForEach(o => o.SendMessage("Update"));
    Time.time += 0.02f;
    var due = MonoBehaviour.invokes.FindAll(c => c.time <= Time.time && !c.target.destroyed);
    // Due calls are removed before they run, so a method that calls Invoke again adds a new entry
    // that is kept.
    MonoBehaviour.invokes.RemoveAll(due.Contains);
    due.ForEach(c => c.target.SendMessage(c.method));
    // Destroyed objects still got this frame's Update and stay until here.
    GameObject.scene.RemoveAll(o => o.destroyed);
    if (SceneManager.loading != null)
    {
        Load(SceneManager.loading);
    }
}
