/// <summary>
/// Forwards a buff effect to functions called through SDKMain.msInst.Call. The constructor creates
/// an instance from the buff type and data and keeps the returned id in gid. Every tick or restore
/// then passes that id along with the target's mnGID.
/// </summary>
public class BE_Lua : BuffEffect
{
    private int gid;

    public BE_Lua(float data, int buffertype)
        : base(data)
    {
        object result = SDKMain.msInst.Call("g_buff_effect_new", new object[] { buffertype, data });
        // If the call returns null, gid keeps its default of 0.
        if (result != null)
        {
            this.gid = System.Convert.ToInt32(result);
        }
    }

    public override bool DoTick(Entity target, ref int outflag, _BEOutputValue outvalue)
    {
        SDKMain.msInst.Call("g_buff_effect_tick", new object[] { this.gid, target.GetProperty().mnGID });
        return true;
    }

    public override void Restore(Entity target, int outflag, _BEOutputValue outvalue)
    {
        SDKMain.msInst.Call("g_buff_effect_restore", new object[] { this.gid, target.GetProperty().mnGID });
    }
}
