// Stand-in for the HUDFPS frame-rate counter asset; the scripts only switch it on and off through enabled.
using UnityEngine;

public class HUDFPS : MonoBehaviour
{
}
