// Plain stand-in for a share plug-in (a sharing service, not rebuilt): prints what would be shared.
using UnityEngine;

public static class SocialNetworks
{
    public static void ShareURL(string text, string url)
    {
        Debug.Log("[share] " + text + " " + url);
    }
}
