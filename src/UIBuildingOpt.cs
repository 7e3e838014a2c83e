/*
 * Declares an empty UIWin subclass and an empty plain class OptClass.
 */
using UnityEngine;

public class UIBuildingOpt :UIWin {
  
}

public class OptClass
{
    
}
