/*
 * An empty MonoBehaviour that gold producers add; it has no behavior of its own.
 */
using UnityEngine;

public class ProducerAnim : MonoBehaviour
{
}
