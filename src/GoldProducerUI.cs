/*
 * Empty UIComponent subclass with no members of its own.
 */
using UnityEngine;

public class GoldProducerUI : UIComponent {

}
