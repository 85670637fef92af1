// Stand-in for the SimpleSmoothMouseLook camera script: Slow_Hit only switches it off.
using UnityEngine;

public class SimpleSmoothMouseLook : MonoBehaviour { }
