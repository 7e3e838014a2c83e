/*
 * Component that holds only a public path string.
 */
using System;
using UnityEngine;

public class SDKDestroyCallback : MonoBehaviour 
{
  public String path;
}
