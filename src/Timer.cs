/*
 * Shows a minutes:seconds:tenths clock measured from the shared static startTime. It counts up
 * from timerStartat or down from it, depending on which one mode flag is set. Once the Endtime
 * limit is crossed, it freezes time and loads scene 3. Each OnGUI pass calls FormatTimer, which
 * both builds the text and checks the end condition.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;



[Serializable]
public class Timer : MonoBehaviour
{
    [NonSerialized]
    public static float startTime;

    public float timerStartat;

    [NonSerialized]
    public static bool pauseTimer;

    public float Endtime;

    public GUIStyle timerStyle;

    public bool CountDownTimer;

    public bool NormalTimer;

    public Rect GameOverGUI;

    private bool gameOver;

    [NonSerialized]
    public static string currTime;

    public Timer()
    {
        Endtime = 10f;
        NormalTimer = true;
        GameOverGUI = new Rect(450f, 320f, 100f, 50f);
    }

    public virtual void Start()
    {
        // The clock measures from time zero, so until RefreshTimer runs it counts seconds since
        // the game started.
        startTime = 0f;
    }

    public static void RefreshTimer()
    {
        // Because startTime is static, this restarts the clock for every Timer instance at once.
        startTime = Time.time;
    }

    public virtual string FormatTimer(float length)
    {
        float secondNormal;
        float secondCountDown;
        int minute = default(int);
        int second = default(int);
        int tenths = default(int);
        string timer = null;
        {
            var timerStart = timerStartat;
            if (NormalTimer && !CountDownTimer)
            {
                secondNormal = timerStart + (Time.time - startTime);
                // Count-up mode ends once timerStartat plus elapsed time reaches Endtime; with the
                // defaults of 0 and 10, that is after 10 seconds.
                if (!(secondNormal < Endtime))
                {
                    Application.LoadLevel(3);
                    gameOver = true;
                    Time.timeScale = 0f;
                }

                // At 75.5 seconds this gives minute 1, second 15 and tenths 5, formatted as
                // 01:15:05.
                minute = (int)(secondNormal / 60);
                second = (int)(secondNormal % 60);
                tenths = (int)((secondNormal * 10) % 10);
                timer = string.Format("{0:00}:{1:00}:{2:00}", Mathf.Max(minute, 0), Mathf.Max(second, 0), Mathf.Max(tenths, 0));
                return timer;
            }
            else if (CountDownTimer && !NormalTimer)
            {
                secondCountDown = timerStart - (Time.time - startTime);
                // Countdown mode ends once the remaining value falls to Endtime; for example,
                // starting at 60 with Endtime 10, it ends after 50 seconds.
                if (!(secondCountDown > Endtime))
                {
                    Application.LoadLevel(3);
                    gameOver = true;
                    Time.timeScale = 0f;
                }

                minute = (int)(secondCountDown / 60);
                second = (int)(secondCountDown % 60);
                tenths = (int)((secondCountDown * 10) % 10);
                timer = string.Format("{0:00}:{1:00}:{2:00}", Mathf.Max(minute, 0), Mathf.Max(second, 0), Mathf.Max(tenths, 0));
                return timer;   
            }
        }
        // Reached when both mode flags are set or both are clear, which leaves currTime null.
        return null;
    }

    public virtual void OnGUI()
    {
        if (!pauseTimer)
        {
            currTime = FormatTimer(timerStartat);
            GUI.Label(new Rect((Screen.width - 200) / 2, 10f, 200f, 80f), FormatTimer(timerStartat), timerStyle);
        }

        if (gameOver)
        {
            GUI.Box(GameOverGUI, "GameOver");
            Application.LoadLevel(3);
        }
    }

    public virtual void Main()
    {
    }
}
