/*
 * Each test adds one game script through the EngineTest helpers and feeds input by writing
 * Input.keys, axes, buttons or click. It then advances time with Engine.Frame and a chosen delta,
 * and checks what the script left behind: GUI.drawn, Application.urls, quit and loadedLevel,
 * Time.timeScale, or the component's own fields. Static fields such as Timer.pauseTimer carry over
 * between tests, so tests that depend on them set them first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests : EngineTest
{
    [Fact]
    public void PauseMenuPausesOpensLinksQuitsAndResumes()
    {
        Add<PauseMenu>();
        Engine.Frame(0.1f);
        Assert.Empty(GUI.drawn);
        // The frame before drew nothing, so the menu starts hidden until escape.
        Input.keys.Add("escape");
        Engine.Frame(0.1f);
        Assert.Equal((0f, 0f, true), (Time.timeScale, AudioListener.volume, Screen.showCursor));
        Assert.Equal(new[] { "Rate Game", "More Games", "Quit Game" }, Drawn("Button"));
        Input.click = (640, 140);
        Engine.Frame(0.1f);
        // Buttons are picked by click position. Each Single check, with the empty list after the
        // quit click, shows urls holds only the latest frame's link.
        var rate = Assert.Single(Application.urls);
        Input.click = (640, 290);
        Engine.Frame(0.1f);
        Assert.NotEqual(rate, Assert.Single(Application.urls));
        Assert.False(Application.quit);
        Input.click = (640, 235);
        Engine.Frame(0.1f);
        Assert.True(Application.quit);
        Assert.Empty(Application.urls);
        // A second escape must undo all three pause effects and hide the menu.
        Input.keys.Add("escape");
        Engine.Frame(0.1f);
        Assert.Equal((1f, 1f, false), (Time.timeScale, AudioListener.volume, Screen.showCursor));
        Assert.Empty(GUI.drawn);
    }

    [Fact]
    public void CameraSwitchKeepsOneCameraOn()
    {
        var cameras = new[] { "1", "2", "3" }.Select(n => new GameObject(n).AddComponent<Camera>()).ToArray();
        var s = Add<cameraSwitch>();
        s.camera1 = cameras[0].gameObject;
        s.camera2 = cameras[1].gameObject;
        s.camera3 = cameras[2].gameObject;
        Engine.Frame(0.1f);
        Assert.Equal(new[] { true, false, false }, cameras.Select(c => c.enabled));
        // Each pair is a key and the index of the one camera left on, with the other two off.
        foreach (var (key, on) in new[] { ("h", 1), ("j", 0), ("k", 2) })
        {
            Input.keys.Add(key);
            Engine.Frame(0.1f);
            Assert.Equal(Enumerable.Range(0, 3).Select(i => i == on), cameras.Select(c => c.enabled));
        }
    }

    [Fact]
    public void FPSInputControllerTurnsInputIntoMotorInput()
    {
        var controller = Add<FPSInputController>();
        // A 90 degree yaw turns local right (1,0,0) into world (0,0,-1).
        controller.transform.rotation = Quaternion.Euler(0, 90, 0);
        var motor = controller.gameObject.GetComponent<CharacterMotor>();
        Engine.Frame(0.1f);
        Assert.Equal(Vector3.zero, motor.inputMoveDirection);
        Assert.False(motor.inputJump);
        Input.axes["Horizontal"] = 0.5f;
        Input.buttons.Add("Jump");
        Engine.Frame(0.1f);
        // A horizontal axis of 0.5 yields length 0.25, the square of the input length, along that
        // turned direction.
        AssertNear(new Vector3(0, 0, -0.25f), motor.inputMoveDirection);
        Assert.True(motor.inputJump);
    }

    [Fact]
    public void RateButtonsOpenTheStorePage()
    {
        Add<SimpleLevelSelect>();
        Add<GUIBUTON>();
        Input.click = (50, 50);
        Engine.Frame(0.1f);
        Assert.Empty(Application.urls);
        Assert.Equal(new[] { "Please Rate Game", "Rate Game" }, Drawn("Button"));
        // These are the buttons' top-left corners; (150,450) falls inside the first one and
        // (50,50) falls inside neither.
        Assert.Equal((114f, 410f, 515f, 110f), (GUI.drawn[0].rect.x, GUI.drawn[0].rect.y, GUI.drawn[1].rect.x, GUI.drawn[1].rect.y));
        Input.click = (150, 450);
        Engine.Frame(0.1f);
        Assert.Single(Application.urls);
        Input.click = (640, 140);
        Engine.Frame(0.1f);
        Assert.Single(Application.urls);
    }

    [Fact]
    public void TimerCountsUpAndEndsTheGame()
    {
        // pauseTimer is static and may be left true elsewhere, so it is cleared before the timer
        // is added.
        Timer.pauseTimer = false;
        Add<Timer>();
        for (var i = 0; i < 5; i++)
            Engine.Frame(0.5f);
        Assert.Equal("00:02:05", Timer.currTime);
        var label = GUI.drawn.Single();
        Assert.Equal(("Label", 540f, 10f), (label.kind, label.rect.x, label.rect.y));
        Assert.Equal(-1, Application.loadedLevel);
        // 7.5 s more brings the total to 10 s. That loads level 3, stops time and draws a GameOver
        // box.
        Engine.Frame(7.5f);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("GameOver", Drawn("Box").Single());
    }

    [Fact]
    public void TimerCountdownStartsAgainOnRefresh()
    {
        Timer.pauseTimer = false;
        var timer = Add<Timer>();
        timer.NormalTimer = false;
        timer.CountDownTimer = true;
        timer.timerStartat = 60;
        // One 20 s frame from a 60 s start leaves 40 s.
        Engine.Frame(20);
        Assert.Equal("00:40:00", Timer.currTime);
        Timer.RefreshTimer();
        // A zero-length frame lets the timer refresh currTime without using up time.
        Engine.Frame(0);
        Assert.Equal("01:00:00", Timer.currTime);
    }

    [Fact]
    public void TimerNeedsOneModeAndHidesWhenPaused()
    {
        var timer = Add<Timer>();
        foreach (var both in new[] { true, false })
        {
            // With both modes on or both off, no time string is produced.
            timer.NormalTimer = timer.CountDownTimer = both;
            Engine.Frame(0.1f);
            Assert.Null(Timer.currTime);
        }
        timer.NormalTimer = true;
        Timer.pauseTimer = true;
        Engine.Frame(0.1f);
        // Cleared so later tests don't inherit a paused timer.
        Timer.pauseTimer = false;
        Assert.Empty(GUI.drawn);
    }

    [Fact]
    public void Timer1ShowsTimeLeftThenLoadsLevel6()
    {
        Add<timer1>().myTimer = 2;
        Engine.Frame(0.5f);
        // 2 minus 0.5 leaves 1.5, and the label appends the raw float.
        Assert.Equal("Time Left: " + 1.5f, Drawn("Label").Single());
        Assert.Equal(-1, Application.loadedLevel);
        Engine.Frame(1.5f);
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void TimeleftKeepsTheFraction()
    {
        var left = Add<Timeleft>();
        for (var i = 0; i < 60; i++)
            Engine.Frame(1f / 60);
        // 60 frames of 1/60 s make 1 s, so 29 implies a 30 s start. The two-decimal check
        // tolerates drift from summing fractions.
        Assert.Equal(29, left.timeLeft, 2);
        // 28.5 s more leaves 0.5; one more second goes to -0.5.
        Engine.Frame(28.5f);
        Assert.True(left.timeLeft >= 0);
        Engine.Frame(1);
        Assert.True(left.timeLeft < 0);
    }

    [Fact]
    public void TimedObjectDestructorDestroysOnTime()
    {
        foreach (var detach in new[] { true, false })
        {
            // Each case needs a fresh scene, since the previous pass destroyed its object.
            Engine.Reset();
            var destructor = Add<TimedObjectDestructor>();
            destructor.detachChildren = detach;
            var child = new GameObject("child");
            child.transform.parent = destructor.transform;
            Engine.Frame(0.5f);
            Assert.True(destructor.gameObject);
            Engine.Frame(0.5f);
            Assert.False(destructor.gameObject);
            // The child survives only when detachChildren is true.
            Assert.Equal(detach, (bool)child);
        }
    }

    [Fact]
    public void SmoothFollowEndsBehindAndAboveTheTarget()
    {
        var target = new GameObject("bus").transform;
        target.position = new Vector3(3, 1, 4);
        var follow = Add<SmoothFollow>(0, 0, 50);
        for (var i = 0; i < 100; i++)
            Engine.Frame(0.1f);
        AssertNear(new Vector3(0, 0, 50), follow.transform.position);
        follow.target = target;
        for (var i = 0; i < 100; i++)
            Engine.Frame(0.1f);
        // The follower settles 5 above and 10 behind the target at (3,1,4). Its forward points
        // back at the target along (0,-5,10), of length √125.
        AssertNear(new Vector3(3, 6, -6), follow.transform.position);
        AssertNear(new Vector3(0, -5, 10) / MathF.Sqrt(125), follow.transform.rotation * Vector3.forward);
    }

    [Fact]
    public void WayPointLeadsToTheNextAndWakesAsStart()
    {
        var log = new StringWriter();
        // Capturing console output lets the test read the warning logged by a waypoint without a
        // next.
        Console.SetOut(log);
        var last = Add<WayPoint>(10, 0, 0);
        Assert.Contains("not connected", log.ToString());
        var template = Add<WayPoint>();
        template.isStart = true;
        template.next = last;
        // The instantiated copy flagged isStart becomes the static start.
        var first = (WayPoint)UnityEngine.Object.Instantiate(template, Vector3.zero, Quaternion.identity);
        Assert.Same(first, WayPoint.start);
        // A point 6 away still targets the first waypoint itself, while 5 away is close enough to
        // advance to the next.
        Assert.Equal(Vector3.zero, first.CalculateTargetPosition(new Vector3(6, 0, 0)));
        Assert.Equal(last.transform.position, first.CalculateTargetPosition(new Vector3(5, 0, 0)));
    }
}
