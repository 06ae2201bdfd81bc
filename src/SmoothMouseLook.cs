/*
 * An empty component with no fields, no methods and no behaviour.
 */
using UnityEngine;

public class SmoothMouseLook : MonoBehaviour
{
}
