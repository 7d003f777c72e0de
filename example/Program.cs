// Does the engine's part for the scripts in src/: builds one scene, sets the input axes, sends the
// engine's messages and steps the physics, then prints what the scripts made of it.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

// Reads an argument with the invariant culture, so 0.5 parses the same on every locale; a missing
// argument gives the default, and text that is not a number throws FormatException.
float Argument(int index, float otherwise) => args.Length > index ? float.Parse(args[index], CultureInfo.InvariantCulture) : otherwise;
string Show(Vector3 v) => $"({v.x:0.##}, {v.y:0.##}, {v.z:0.##})";

Input.SetAxis("Vertical", Argument(0, 1));
Input.SetAxis("Horizontal", Argument(1, 0.5f));
// By default this is 100 steps of 0.02 s, which makes 2 simulated seconds.
float steps = Argument(2, 100);

var player = new GameObject("Player") { tag = "Player" };
player.AddComponent<Rigidbody2D>();
var trigger = player.AddComponent<Collider2D>();
var driving = player.AddComponent<car>();
driving.acceleration = 10;
driving.steering = 2;

var mainCamera = new GameObject("Main Camera");
mainCamera.AddComponent<camera>().car = player;

var enemy = new GameObject("Enemy");
enemy.transform.position = new Vector3(-5, -5, 0);
enemy.AddComponent<EnemyFollow>().speed = 1.5f;

var pickup = new GameObject("Pickup");
pickup.transform.position = new Vector3(0, 3, 0);
pickup.AddComponent<Pickup>().GetComponent<AudioSource>().clip = new AudioClip { name = "coin" };

var arcadeCar = new GameObject("Arcade car");
arcadeCar.AddComponent<Rigidbody2D>();
arcadeCar.AddComponent<Car2dController>().turnspeed = 2;

// The array order is the message order within each step: the Player gets FixedUpdate before the
// Main Camera, and both get it before Simulate moves the bodies.
GameObject[] scene = { player, mainCamera, enemy, pickup, arcadeCar };
void Send(string message)
{
    foreach (GameObject gameObject in scene)
    {
        gameObject.SendMessage(message);
    }
}

Send("Start");
for (int step = 0; step < steps; step++)
{
    Send("FixedUpdate");
    Physics2D.Simulate(Time.deltaTime);
    Send("Update");
    // The engine's trigger, within 1 unit.
    if (((Vector2)player.transform.position - pickup.transform.position).magnitude <= 1)
    {
        // This is sent on every step within range, not only on entry. Once the Pickup deactivates,
        // SendMessage skips it, so later sends do nothing.
        pickup.SendMessage("OnTriggerEnter2D", trigger);
    }
}

foreach (var rb in new[] { player.GetComponent<Rigidbody2D>(), arcadeCar.GetComponent<Rigidbody2D>() })
{
    Console.WriteLine($"{rb.gameObject.name}: position {Show(rb.position)}, rotation {rb.rotation:0.##}, speed {rb.velocity.magnitude:0.##}");
}
Console.WriteLine($"Main Camera: {Show(mainCamera.transform.position)}, Enemy: {Show(enemy.transform.position)}");
Console.WriteLine($"Pickup active: {pickup.activeSelf}");
foreach (var sound in AudioSource.played)
{
    Console.WriteLine($"Played {sound.clip.name} at {Show(sound.position)}, volume {sound.volume}");
}
// Credits is outside the scene array, so it gets no engine messages. Its Credits call loads the
// START scene, which empties the stub's object list before the last line prints the scene name.
new GameObject("Credits").AddComponent<CreditWarp>().Credits();
Console.WriteLine($"Active scene: {SceneManager.GetActiveScene().name}");
