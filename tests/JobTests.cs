using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Input, Time and the scene are static: the tests stay in one class, which xunit runs in turn.
public class JobTests
{
    /// <summary>
    /// xunit makes a new instance for each test, so this reset runs before every one. LoadScene
    /// also empties the stub's object list.
    /// </summary>
    public JobTests()
    {
        SceneManager.LoadScene("Test");
        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Horizontal", 0);
        AudioSource.played.Clear();
    }

    static Rigidbody2D Body<T>(float heading) where T : MonoBehaviour
    {
        var body = new GameObject("Body");
        var rb = body.AddComponent<Rigidbody2D>();
        rb.rotation = heading;
        body.AddComponent<T>();
        return rb;
    }

    static void Step(Rigidbody2D rb)
    {
        rb.gameObject.SendMessage("Start");
        rb.gameObject.SendMessage("FixedUpdate");
        Physics2D.Simulate(Time.deltaTime);
    }

    // Half throttle, half the force; a slide of 0.3 meets a force of 3, whichever way it spins.
    [Theory]
    [InlineData(0f)]
    [InlineData(30f)]
    public void CarThrottlesByTheVerticalAxisAndDragsAgainstASlide(float angularVelocity)
    {
        Rigidbody2D rb = Body<car>(0);
        rb.GetComponent<car>().acceleration = 10;
        Input.SetAxis("Vertical", 0.5f);
        rb.velocity = new Vector2(0.3f, 0);
        rb.angularVelocity = angularVelocity;
        Step(rb);
        // Traced: the sideways speed is 0.3 - 3 * 0.02 = 0.24, and the forward speed is 0.5 * 10 *
        // 0.02 = 0.1 after one step.
        Assert.Equal(0.3f - 3 * 0.02f, rb.velocity.x, 5);
        Assert.Equal(0.5f * 10 * 0.02f, rb.velocity.y, 5);
    }

    [Theory]
    [InlineData(10f, -4f)]
    [InlineData(0f, 0f)]
    [InlineData(-10f, 4f)]
    public void CarSteeringScalesWithSpeedAndFlipsInReverse(float speed, float rotation)
    {
        Rigidbody2D rb = Body<car>(0);
        rb.GetComponent<car>().steering = 2;
        Input.SetAxis("Horizontal", 1);
        rb.velocity = new Vector2(0, speed);
        Step(rb);
        // Full right at speed 10 with steering 2 ends at -4 degrees; backward at speed 10 it ends
        // at +4, and at rest the car does not turn.
        Assert.Equal(rotation, rb.rotation, 4);
    }

    // Any input pushes 100 along the heading; each step turns turnspeed degrees, right negative.
    [Theory]
    [InlineData(0.2f, 1f, 2f, 25f)]
    [InlineData(-0.5f, -1f, -2f, 35f)]
    public void Car2dControllerPushes100AndTurnsTurnspeedAStep(float vertical, float horizontal, float speed, float rotation)
    {
        Rigidbody2D rb = Body<Car2dController>(30);
        rb.GetComponent<Car2dController>().turnspeed = 5;
        Input.SetAxis("Vertical", vertical);
        Input.SetAxis("Horizontal", horizontal);
        Step(rb);
        // A heading of 30 turns up into (-0.5, 0.866), and a push of 100 for 0.02 s gives 2 along
        // it, or -2 in reverse. The rotation goes 30 - 5 = 25 to the right and 30 + 5 = 35 to the
        // left.
        Assert.Equal(rotation, rb.rotation, 4);
        Assert.Equal(speed, Vector2.Dot(rb.velocity, new Vector2(-0.5f, 0.8660254f)), 4);
    }

    [Fact]
    public void CameraFollowsTheCarAtZMinus10()
    {
        var player = new GameObject("Player");
        player.transform.position = new Vector3(3, 4, 0);
        var view = new GameObject("Main Camera");
        view.AddComponent<camera>().car = player;
        view.SendMessage("FixedUpdate");
        Assert.Equal(new Vector3(3, 4, -10), view.transform.position);
    }

    // 50 units a second is 1 a step of 0.02 s, never past the Player.
    [Theory]
    [InlineData(3f, 4f, 0.6f, 0.8f)]
    [InlineData(0.5f, 0f, 0.5f, 0f)]
    public void EnemyFollowChasesThePlayerWithoutOvershooting(float playerX, float playerY, float x, float y)
    {
        new GameObject("Player") { tag = "Player" }.transform.position = new Vector3(playerX, playerY, 0);
        var enemy = new GameObject("Enemy");
        enemy.AddComponent<EnemyFollow>().speed = 50;
        enemy.SendMessage("Start");
        enemy.SendMessage("Update");
        // The Player at (3, 4) is 5 away, so one unit toward it lands on (0.6, 0.8); the Player at
        // (0.5, 0) is nearer than 1, so the enemy stops on it.
        Assert.Equal(x, enemy.transform.position.x, 5);
        Assert.Equal(y, enemy.transform.position.y, 5);
    }

    [Theory]
    [InlineData("Player", true, false, 1)]
    [InlineData("Untagged", true, true, 0)]
    [InlineData("Player", false, false, 0)]
    public void PickupTouchedByThePlayerPlaysItsClipThereAndDeactivates(string tag, bool hasClip, bool staysActive, int sounds)
    {
        var pickup = new GameObject("Pickup");
        pickup.transform.position = new Vector3(2, 3, 0);
        AudioSource source = pickup.AddComponent<Pickup>().GetComponent<AudioSource>();
        source.clip = hasClip ? new AudioClip() : null;
        source.volume = 0.5f;
        pickup.SendMessage("OnTriggerEnter2D", new GameObject("Other") { tag = tag }.AddComponent<Collider2D>());
        // Only a Player touch with a clip plays a sound and deactivates. A Player touch without a
        // clip deactivates silently, and an untagged touch leaves everything as it is.
        Assert.Equal(staysActive, pickup.activeSelf);
        Assert.Equal(sounds, AudioSource.played.Count);
        // The sound is recorded at the pickup's position (2, 3, 0) with the source's volume of
        // 0.5; when nothing played, this check passes on the empty list.
        Assert.All(AudioSource.played, played => Assert.Equal((source.clip, new Vector3(2, 3, 0), 0.5f), played));
    }

    [Fact]
    public void CreditsLoadsTheStartScene()
    {
        new GameObject("Credits").AddComponent<CreditWarp>().Credits();
        Assert.Equal("START", SceneManager.GetActiveScene().name);
    }
}
