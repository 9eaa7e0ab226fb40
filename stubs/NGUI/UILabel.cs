// Plain stand-in for NGUI: the label type alone (fields of this type are wired, nothing reads them).
using UnityEngine;

public class UILabel : MonoBehaviour
{
}
