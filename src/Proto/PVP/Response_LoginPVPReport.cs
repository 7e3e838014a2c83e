/*
 * Wraps a reply of a desc text and an ErrorCode code kept as entries of d; both constructors set t
 * to MsgID.PVP.Response_LoginPVPReport, and the dictionary overload stores the caller's dictionary
 * as d without copying.
 */
using System.Collections.Generic;
using LitJson;
using System;
using Proto;
using Proto.Common;

namespace Proto.PVP{
    /// <summary>
    /// PVP的战报
    /// </summary>
    public class Response_LoginPVPReport : ProtoBase {
        public Response_LoginPVPReport(){
            t = MsgID.PVP.Response_LoginPVPReport;
        }
        
        public Response_LoginPVPReport(System.Collections.Generic.Dictionary<object, object> _data){
            t = MsgID.PVP.Response_LoginPVPReport;
            d = _data;
        }

        /// <summary>
        /// 提示
        /// </summary>
        public string desc{
            get{
                string retValue = null;
                if(d != null){
                    object tmp;
                    d.TryGetValue("desc", out tmp);
                    retValue = (string)tmp;
                }
                // desc never returns null: a null d, a missing key or a stored null all give
                // string.Empty, while a non-string value throws InvalidCastException.
                if(retValue == null){
                    retValue = string.Empty;
                }
                return retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    d["desc"] = value;
                }
            }
        }

        /// <summary>
        /// 返回码
        /// </summary>
        public Proto.Common.ErrorCode code{
            get{
                int retValue = 0;
                if(d != null){
                    object tmp;
                    d.TryGetValue("code", out tmp);
                    retValue = System.Convert.ToInt32(tmp);
                }
                // No validation against ErrorCode's members; an absent "code" reads as
                // (ErrorCode)0 and other numbers are cast as they are.
                return (Proto.Common.ErrorCode)retValue;
            }
            set{
                if(d == null){
                    d = new System.Collections.Generic.Dictionary<object, object>();
                }
                if(d != null){
                    // Written as the enum's underlying int, the same type the getter converts
                    // from.
                    d["code"] = System.Convert.ToInt32(value);
                }
            }
        }
    }
}
