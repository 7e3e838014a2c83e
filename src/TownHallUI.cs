/*
 * Declares a UIComponent subclass that adds nothing to its base.
 */
using UnityEngine;

public class TownHallUI : UIComponent{

}
