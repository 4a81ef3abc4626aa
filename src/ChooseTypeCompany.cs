/*
 * Computes two values, PM and TM, from a size typed into an input field, using one of three
 * coefficient sets picked by index. ChTypeCompany stores the set and shows it on labels;
 * ClickAnswer validates the size, takes PM = a·KDSI^b and TM = c·PM^d, and writes both.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ChooseTypeCompany : MonoBehaviour
{
    [SerializeField] public Text pm, tm;
    [SerializeField] public Text a, b, c, d;
    [SerializeField] public Text SizeErr;
    [SerializeField] public InputField size;
    /// <summary>
    /// The defaults match case 0; ci stays 2.5 because no case changes it.
    /// </summary>
    private double ai = 2.4, bi = 1.05, ci = 2.5, di = 0.38;
    private double PM, TM;
    public void ChTypeCompany(int id)
    {
        // An id outside 0–2 keeps the previous coefficients but still rewrites the labels.
        switch (id)
        {
            case 0:
            ai = 2.4;
            bi = 1.05;
            di = 0.38;
            break;
            case 1:
            ai = 3;
            bi = 1.12;
            di = 0.35;
            break;
            case 2:
            ai = 3.6;
            bi = 1.2;
            di = 0.32;
            break;
        }
        a.text = ai.ToString();
        b.text = bi.ToString();
        d.text = di.ToString();
    }
    public void ClickAnswer()
    {
        // Empty, non-integer and negative text is rejected; zero passes and gives 0 for both
        // results.
        if (size.text == null || size.text == "" || !long.TryParse(size.text, out long parsedSize) || parsedSize < 0)
        {
            SizeErr.text = "Некорректный ввод!";
        }
        else
        {
            SizeErr.text = " ";
            // With case 0 and input 32000: KDSI = 32, PM = 2.4·32^1.05 ≈ 91.3, TM = 2.5·91.3^0.38
            // ≈ 13.9.
            double sizeKDSI = Convert.ToDouble(size.text) / 1000;
            PM = ai * Math.Pow(sizeKDSI, bi);
            TM = ci * Math.Pow(PM, di);
            pm.text = PM.ToString("0.###");
            tm.text = TM.ToString("0.###");
        }
    }
}
