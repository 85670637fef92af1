// Stand-in for Unity Ads' UnityEngine.Advertisements namespace: GoogleSignIn names it and calls nothing in it.
namespace UnityEngine.Advertisements { }
