// Stand-in for the Facebook SDK's Facebook.Unity namespace: GoogleSignIn names it and calls nothing in it.
namespace Facebook.Unity { }
