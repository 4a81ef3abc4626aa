/*
 * Opens one of three PDF files from the streaming assets folder, with one button handler for each
 * file.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;

public class spravka : MonoBehaviour
{
    public void clickSpravka()
    {
        // Setting UseShellExecute to true hands the path to the operating system shell, which
        // opens it in the associated application.
        Process.Start(new ProcessStartInfo(Path.Combine(Application.streamingAssetsPath, "spravka.pdf")) { UseShellExecute = true });
    }

    public void clickAbout()
    {
        Process.Start(new ProcessStartInfo(Path.Combine(Application.streamingAssetsPath, "about.pdf")) { UseShellExecute = true });
    }

    public void clickLicenze()
    {
        Process.Start(new ProcessStartInfo(Path.Combine(Application.streamingAssetsPath, "licenze.pdf")) { UseShellExecute = true });
    }
}
