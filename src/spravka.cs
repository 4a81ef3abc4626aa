using System.Diagnostics;
using System.IO;
using UnityEngine;

/// <summary>
/// Each handler opens a PDF kept under StreamingAssets, which ships unchanged with the build.
/// </summary>
public class spravka : MonoBehaviour
{
    public void clickSpravka()
    {
        Process.Start(Path.Combine(Application.streamingAssetsPath, "spravka.pdf"));
    }

    public void clickAbout()
    {
        Process.Start(Path.Combine(Application.streamingAssetsPath, "about.pdf"));
    }

    public void clickLicenze()
    {
        Process.Start(Path.Combine(Application.streamingAssetsPath, "licenze.pdf"));
    }
}
