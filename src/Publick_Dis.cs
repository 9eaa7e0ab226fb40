/*
 * An empty MonoBehaviour; adding it has no effect on its own.
 */
using UnityEngine;

public class Publick_Dis : MonoBehaviour {

}
