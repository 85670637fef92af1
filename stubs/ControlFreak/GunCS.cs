// Stand-in for ControlFreak's demo gun (GunCS): BulletCS.Init takes one and keeps it.
using UnityEngine;

public class GunCS : MonoBehaviour { }
