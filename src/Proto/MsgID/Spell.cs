/*
 * Spell message ids; GetAllSkill registers its callback under Notify_SpellInfo.
 */
namespace Proto.MsgID
{
    public class Spell
    {
        public static string Response_SpellInfo = "Spell.Response_SpellInfo";
        public static string Notify_SpellInfo = "Spell.Notify_SpellInfo";
        public static string Request_SpellInfo = "Spell.Request_SpellInfo";
    }
}
