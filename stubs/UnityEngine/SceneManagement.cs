// Stand-in for Unity's UnityEngine.SceneManagement namespace: zBloodParticle names it and calls nothing in it.
namespace UnityEngine.SceneManagement { }
