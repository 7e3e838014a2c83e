/*
 * Plays a frame-by-frame animation by swapping a UISprite's sprite name. PlayAnimation advances a
 * frame counter on a System.Timers.Timer, whose Elapsed event runs off the main thread, and builds
 * each frame's name. FrameAnimation configures it from inspector fields in Start, copies the
 * current name to the UISprite in Update and reacts to playEnd there. Stop, Pause and Restart need
 * the timer that Play creates.
 */
using UnityEngine;
using System.Timers;



public class FrameAnimation : MonoBehaviour
{
    public string atlasSpriteName;
    public int animationLength;
    public int Speed = 0;
    public bool IsLoop = false;
    public FrameCys frameCys;
    public string FirstFrame;
    public int LoopStartFrame;
    public PlayAnimation play = new PlayAnimation();
    public bool destroyInEnd =true;
    public bool IsPlay{
        get { 
            return play.isPlay;
        }
    }
    
    void Start()
    {
        // The name given must itself be a frame's sprite name, since its trailing digits are cut
        // off to get the prefix.
        play.InitPlayAnimation(animationLength, atlasSpriteName);

        play.Speed = Speed;
        play.Loop = IsLoop;
        play.firstFrame = FirstFrame;
        play.loopStartFrame = LoopStartFrame;
        Play();
    }
    public  void Play()
    {
        play.Play();
        if (call_back_start != null)
        {
            call_back_start();
        }
    }
    public void Stop()
    {
        play.Stop();
    }

    public void Pause()
    {
        play.Pause();
    }

    void OnDestroy()
    {
        // Disposing the timer stops further ticks once the component is gone.
        if (play.time != null)
        {
            play.time.Dispose();
        }
    }

    public void Restart()
    {
        play.Restart();
    }

    public Call_Back_FrameAniamtion call_back_end { get; set; }
    public Call_Back_FrameAniamtion call_back_start { get; set; }
    void Update()
    {
        // Update does work only for FrameCys.UI and needs a UISprite on this object.
        if(frameCys==FrameCys.UI)
        {
            if (play.spriteName != gameObject.GetComponent<UISprite>().spriteName)
            {
                gameObject.GetComponent<UISprite>().spriteName = play.spriteName;
            }

            // playEnd stays set after a non-looping run, so in both branches call_back_end fires
            // on every Update while the object remains; objects tagged exist are never destroyed
            // here.
            if (gameObject.tag == "exist")
            {
                if (play.playEnd && call_back_end != null)
                {
                    call_back_end();
                }
            }
            else if (play.playEnd)
            {
                if (call_back_end != null)
                {
                    call_back_end();
                }
                if (destroyInEnd)
                Destroy(gameObject);
            }
        }
    }
}




/// <summary>
/// 用途: 通用组件-帧动画。
/// 使用范围:需要有动画特效的场景中
/// </summary>
public class PlayAnimation
{
    public bool Loop { get; set; }

    /// <summary>
    /// 动画的长度
    /// </summary>
    private int animationLength;

    /// <summary>
    /// 动画的图名
    /// </summary>
    private string name;

    /// <summary>
    /// 停止时显示的帧
    /// </summary>
    public string firstFrame;
    
    /// <summary>
    /// 从动画第几帧开始循环
    /// </summary>
    public int loopStartFrame;


    public bool playEnd { get; set; }

    /// <summary>
    /// 播放状态
    /// </summary>
    public bool isPlay;

    /// <summary>
    /// 动画速度
    /// </summary>
    public int Speed;

    /// <summary>
    /// 默认动画速度
    /// </summary>
    private int defaultSpeed;

    /// <summary>
    /// 定时器
    /// </summary>
    public System.Timers.Timer time;

    /// <summary>
    /// 获取循环起始帧
    /// </summary>
    public int GetLoopFrameValue
    {
        get
        {
            return loopStartFrame;
        }
    }
    /// <summary>
    /// 初始化动画
    /// </summary>
    public void InitPlayAnimation(int animationLength,string name)
    {
        this.animationLength = animationLength;
        this.name = name;
    }
    /// <summary>
    /// 播放
    /// </summary>
    public void Play()
    {
        if (Speed == 0)
        {
            // A Speed of 0 becomes 3, giving a 30 ms tick, since the interval is Speed × 10 ms.
            Speed = 3;
        }
        count = 0;
        // Each Play creates a new timer; any earlier timer is stopped and disposed first.
        if (time != null)
        {
            time.Elapsed -= time_Elapsed;
            time.Dispose();
        }
        time = new System.Timers.Timer(Speed*10);
        TimePlay();
        time.Elapsed += new ElapsedEventHandler(time_Elapsed);
    }
    public string spriteName { get; set; }
    public bool next_value= false;
    public int count;
    void time_Elapsed(object sender, ElapsedEventArgs e)
    {
       
        // cnt is the digit count of animationLength, at least 2, and that many characters are cut
        // from the end of name: length 12 with name fire00 gives prefix fire and frames fire00 to
        // fire11.
        int cnt = animationLength.ToString().Length;
        if (cnt == 1)
            cnt = 2;
        string tn = name.Remove(name.Length - cnt, cnt);
        if (count < animationLength)
        {
            spriteName = tn + count / 10 + count % 10;
            if (count >=100)
            {
                // From count 100 on, three digits are written: count 105 gives prefix followed by
                // 1, 0, 5.
                spriteName = tn + count/100 + (count%100) /10 + (count%100) %10 ;
            }else if(cnt == 3)
            {
                // Lengths of 100 to 999 pad frames below 100 to three digits: count 7 gives
                // prefix007.
                spriteName = tn +"0"+ count / 10 + count % 10;
            }
            count++;
            next_value = true;
        }
        else
        {
            // The tick that finds count at animationLength shows no new frame; a looping run
            // resumes from loopStartFrame on the next tick.
            playEnd = true;

        }


        if (playEnd)
        {
            if (Loop)
            {
                count = GetLoopFrameValue;
                playEnd = false;
            }
            else
            {
                TimePause();
            }
        }

    }
    /// <summary>
    /// 停止，停止后再播放将重新开始
    /// </summary>
    public void Stop()
    {
        TimePause();
        // Play resets count to 0, so this value only matters when playback resumes through
        // Restart.
        count = GetLoopFrameValue;
		
		spriteName =firstFrame;
    }
    /// <summary>
    /// 暂停
    /// </summary>
    public void Pause()
    {
        TimePause();
    }
    /// <summary>
    /// 继续播放
    /// </summary>
    public void Restart()
    {
        TimePlay();
    }
    private void TimePause()
    {
        isPlay = false;
        time.Enabled = false;
    }
    private void TimePlay()
    {
        isPlay = true;
        time.Enabled = true;
    }
}
