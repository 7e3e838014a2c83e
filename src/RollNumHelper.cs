/*
 * Animates UILabel numbers counting from a start value to an end value, one step per frame, using
 * coroutines on a single helper component. Each RollNum bundles the range and the label to write.
 */
using UnityEngine;
using System.Collections;

public class RollNumHelper:MonoBehaviour{

    private static RollNumHelper instance;
    /// <summary>
    /// Created on first access by adding the component to UIManager.Instance's GameObject, so
    /// UIManager must exist by then.
    /// </summary>
    public static RollNumHelper Instance
    {
        get {
            if (instance==null)
            {
                instance = UIManager.Instance.gameObject.AddComponent<RollNumHelper>();
            }
            return instance;
        }
    }

    public int rollTimes = 30;

    /// <summary>
    /// Starts one coroutine per entry, all running at once, each with 30 steps.
    /// </summary>
    public void NumRoll(params RollNum[] rolls)
    {
        foreach (RollNum r in rolls)
        {
            SingleNulRoll(r, 30);
        }
    }
    public void SingleNulRoll(RollNum roll,int _rollTime = 30)
    {
        // StartCoroutine runs SingleRoll up to its first yield right away, so the step size is
        // taken from this value before another call can change it.
        rollTimes = _rollTime;
        StartCoroutine(SingleRoll(roll));
    }

    /// <summary>
    /// The step is the larger bound divided by rollTimes, and if that is zero the bound itself is
    /// used, with a floor of 1. Counting up from 0 to 300 with 30 gives a step of 10: the label
    /// shows 0, 10 … 290. Counting down starts one below startCount.
    /// </summary>
    IEnumerator SingleRoll(RollNum roll)
    {
        int rollValue = 0;
        if (roll.startCount > roll.endCount)
        {
            rollValue = (roll.startCount / rollTimes) > 0 ? roll.startCount / rollTimes : roll.startCount;
            rollValue = rollValue <= 0 ? 1 : rollValue;
            for (int i = roll.startCount - 1; i >= roll.endCount; i -= rollValue)
            {
                roll.showLabel.text = i.ToString();
                yield return 1;
            }
        }
        else
        {
            rollValue = (roll.endCount / rollTimes) > 0 ? roll.endCount / rollTimes : roll.endCount;
            rollValue = rollValue <= 0 ? 1 : rollValue;
            for (int i = roll.startCount; i < roll.endCount; i += rollValue)
            {
                roll.showLabel.text = i.ToString();
                yield return 1;
            }
        }

        // Steps can skip past the end value, so the exact end value is always written last.
        roll.showLabel.text = roll.endCount.ToString();

    }
}

public class RollNum
{
    public int startCount;
    public int endCount;

    public UILabel showLabel;
}
