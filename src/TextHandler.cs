/*
 * Plays a TextToSay line by line. Say starts a chain of coroutines hosted on
 * TextHandlerTrigger.instance, one per line: each coroutine waits, shows its line, clears it,
 * waits again, then starts the next one. The last coroutine restores normal mode and cursor
 * changes. Init must set the anchor before Draw runs, and the trigger instance must exist before
 * Say.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[CreateAssetMenu(menuName = "Text/Text Handler")]
public class TextHandler: ScriptableObject
{
    public TextDrawer textDrawer;

    private Transform textPosition;
    private  Vector2 pos2D;

    /// <summary>
    /// Set by the first coroutine step, which runs inside Say's StartCoroutine call, so it is
    /// already true when Say returns.
    /// </summary>
    private bool isDisplaying;
    private int currentIndex;
    private int lastIndex;
    private TextToSay textToSay;
    private IEnumerator runningTextline;

    public void Init(Transform textPos)
    {
        this.isDisplaying = false;
        this.textPosition = textPos;
        SetText(string.Empty);
    }

    public void Draw()
    {
        CalculatePosition();       
    
        textDrawer.Draw(pos2D);       
    }

    void CalculatePosition()
    {
        Vector3 pos = Camera.main.WorldToScreenPoint(textPosition.position);
        // GUI y counts downward, so the screen y is flipped.
        pos2D = new Vector2(pos.x, Screen.height - pos.y);
    }

    public void Say(TextToSay textToSay)
    {
        // While a text plays, further texts are dropped, not queued.
        if(!isDisplaying)
        {
            this.textToSay = textToSay;
            StartTextlines();

            CursorChanger.ShowChanges = false;
        }
    }

    public void SkipText()
    {
        // Stops only the line coroutine now running. The next one starts one index later; past the
        // last line it goes straight to the ending branch.
        TextHandlerTrigger.instance.StopCoroutine(runningTextline);

        currentIndex++;
        StartNextTextline();
    }

    /// <summary>
    /// Keeps the running coroutine, so that SkipText can stop that one.
    /// </summary>
    private void StartNextTextline()
    {
        runningTextline = DisplayNextTextline();
        TextHandlerTrigger.instance.StartCoroutine(runningTextline);
    }

    private  void StartTextlines()
    {
        currentIndex = 0; 
        // An empty list gives lastIndex -1, so the first coroutine shows nothing and ends the run.
        lastIndex = textToSay.textlines.Count-1;       


        StartNextTextline();
    }

    IEnumerator DisplayNextTextline()
    {
        if(currentIndex == 0)
        {
            isDisplaying = true;
            GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.TalkModus;
        }
        
        if(currentIndex <= lastIndex)
        {
            TextlineToSay line = textToSay.textlines[currentIndex];
            yield return new WaitForSeconds (line.textDelayBefore);
            SetText(line.text);
            Debug.Log(line.text);
            yield return new WaitForSeconds (line.showTextForSeconds);

            SetText(string.Empty);
            yield return new WaitForSeconds(line.textDelayAfter);
        }

        if(currentIndex < lastIndex)
        {            
            currentIndex++;
            StartNextTextline();
        } else if(currentIndex >= lastIndex)
        {                   
            SetText(string.Empty);
            // Cleared before the half-second pause, so a new Say can start during that wait.
            isDisplaying = false;
            yield return new WaitForSeconds(0.5f);
            GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.NormalModus;
            CursorChanger.ShowChanges = true;
        }
    }

    private void SetText(string text)
    {
        textDrawer.Text = text;
    }
    
}
