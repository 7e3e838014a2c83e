/*
 * Property subtype declaring just an empty constructor over its base.
 */
using static Config;
using UnityEngine;

public partial class AProperty : Property
{
    public AProperty() { }
}
