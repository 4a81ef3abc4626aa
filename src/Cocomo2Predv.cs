/*
 * Computes PM and TM from a size input and twelve ratings: five additive scale values with the
 * same tables as Cocomo2DetOc, and seven multiplicative factors. Each Ch handler stores the table
 * value for an index and shows it on its label. ClickAnswer reads the fields when pressed, so the
 * handlers can run in any order. It sums the scale values into E, multiplies the factors into EAF,
 * scales the size by 1000, and writes PM with a 2.94 constant and TM from PM.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Cocomo2Predv : MonoBehaviour
{
    [SerializeField] public Text pm, tm, e, eaf, sf;
    [SerializeField] public Text PREC, FLEX, RESL, TEAM, PMAT;
    [SerializeField] public Text PERS, PREX, RCPX, RUSE, PDIF, FCIL, SCED;
    [SerializeField] public Text SizeErr;
    [SerializeField] public InputField size;
    /// <summary>
    /// The defaults are the index-2 ratings, summing to 18.97, so E starts at 1.0997.
    /// </summary>
    private double prec = 3.72, flex = 3.04, resl = 4.24, team = 3.29, pmat = 4.68;
    /// <summary>
    /// All seven factors start at 1, the neutral value that each table contains.
    /// </summary>
    private double pers = 1, prex = 1, rcpx = 1, ruse = 1, pdif = 1, fcil = 1, sced = 1;
    private double SF, E, PM, TM, EAF;

    /// <summary>
    /// Same six-level table as in Cocomo2DetOc; an id outside 0–5 keeps the previous value but
    /// still rewrites the label.
    /// </summary>
    public void ChPREC(int id)
    {
        switch (id)
        {
            case 0: prec = 6.2; break;
            case 1: prec = 4.96; break;
            case 2: prec = 3.72; break;
            case 3: prec = 2.48; break;
            case 4: prec = 1.24; break;
            case 5: prec = 0; break;
        }
        PREC.text = prec.ToString();
    }
    public void ChFLEX(int id)
    {
        switch (id)
        {
            case 0: flex = 5.07; break;
            case 1: flex = 4.05; break;
            case 2: flex = 3.04; break;
            case 3: flex = 2.03; break;
            case 4: flex = 1.01; break;
            case 5: flex = 0; break;
        }
        FLEX.text = flex.ToString();
    }
    public void ChRESL(int id)
    {
        switch (id)
        {
            case 0: resl = 7.07; break;
            case 1: resl = 5.65; break;
            case 2: resl = 4.24; break;
            case 3: resl = 2.83; break;
            case 4: resl = 1.41; break;
            case 5: resl = 0; break;
        }
        RESL.text = resl.ToString();
    }
    public void ChTEAM(int id)
    {
        switch (id)
        {
            case 0: team = 5.48; break;
            case 1: team = 4.38; break;
            case 2: team = 3.29; break;
            case 3: team = 2.19; break;
            case 4: team = 1.1; break;
            case 5: team = 0; break;
        }
        TEAM.text = team.ToString();
    }
    public void ChPMAT(int id)
    {
        switch (id)
        {
            case 0: pmat = 7.8; break;
            case 1: pmat = 6.24; break;
            case 2: pmat = 4.68; break;
            case 3: pmat = 3.12; break;
            case 4: pmat = 1.56; break;
            case 5: pmat = 0; break;
        }
        PMAT.text = pmat.ToString();
    }
    /// <summary>
    /// Seven ratings, 0–6, with 1 at index 3; the value falls from 2.12 to 0.50 as the index rises.
    /// </summary>
    public void ChPERS(int id)
    {
        switch (id)
        {
            case 0: pers = 2.12; break;
            case 1: pers = 1.62; break;
            case 2: pers = 1.26; break;
            case 3: pers = 1; break;
            case 4: pers = 0.83; break;
            case 5: pers = 0.63; break;
            case 6: pers = 0.50; break;
        }
        PERS.text = pers.ToString();
    }
    /// <summary>
    /// Same seven-level falling shape as PERS, from 1.59 down to 0.62.
    /// </summary>
    public void ChPREX(int id)
    {
        switch (id)
        {
            case 0: prex = 1.59; break;
            case 1: prex = 1.33; break;
            case 2: prex = 1.22; break;
            case 3: prex = 1; break;
            case 4: prex = 0.87; break;
            case 5: prex = 0.74; break;
            case 6: prex = 0.62; break;
        }
        PREX.text = prex.ToString();
    }
    /// <summary>
    /// This factor rises with the index, from 0.49 to 2.72, so a higher index raises EAF; 1 is at
    /// index 3.
    /// </summary>
    public void ChRCPX(int id)
    {
        switch (id)
        {
            case 0: rcpx = 0.49; break;
            case 1: rcpx = 0.60; break;
            case 2: rcpx = 0.83; break;
            case 3: rcpx = 1; break;
            case 4: rcpx = 1.33; break;
            case 5: rcpx = 1.91; break;
            case 6: rcpx = 2.72; break;
        }
        RCPX.text = rcpx.ToString();
    }
    /// <summary>
    /// Five levels, the same table as RUSE in Cocomo2DetOc.
    /// </summary>
    public void ChRUSE(int id)
    {
        switch (id)
        {
            case 0: ruse = 0.95; break;
            case 1: ruse = 1; break;
            case 2: ruse = 1.07; break;
            case 3: ruse = 1.15; break;
            case 4: ruse = 1.24; break;
        }
        RUSE.text = ruse.ToString();
    }
    /// <summary>
    /// Five levels rising from 0.87 to 2.61, with 1 at index 1.
    /// </summary>
    public void ChPDIF(int id)
    {
        switch (id)
        {
            case 0: pdif = 0.87; break;
            case 1: pdif = 1; break;
            case 2: pdif = 1.29; break;
            case 3: pdif = 1.81; break;
            case 4: pdif = 2.61; break;
        }
        PDIF.text = pdif.ToString();
    }
    /// <summary>
    /// Seven levels falling from 1.43 to 0.62, with 1 at index 3.
    /// </summary>
    public void ChFCIL(int id)
    {
        switch (id)
        {
            case 0: fcil = 1.43; break;
            case 1: fcil = 1.30; break;
            case 2: fcil = 1.10; break;
            case 3: fcil = 1; break;
            case 4: fcil = 0.87; break;
            case 5: fcil = 0.73; break;
            case 6: fcil = 0.62; break;
        }
        FCIL.text = fcil.ToString();
    }
    /// <summary>
    /// The rating has five levels, as in the detailed model; any other id keeps the previous value.
    /// </summary>
    public void ChSCED(int id)
    {
        // Only indices 0 and 1 give a value other than 1.
        switch (id)
        {
            case 0: sced = 1.43; break;
            case 1: sced = 1.14; break;
            case 2: sced = 1; break;
            case 3: sced = 1; break;
            case 4: sced = 1; break;
        }
        SCED.text = sced.ToString();
    }
    public void ClickAnswer()
    {
        // Empty, non-integer and negative text is rejected; zero passes and gives 0 for PM and TM.
        if (size.text == null || size.text == "" || !long.TryParse(size.text, out long parsedSize) || parsedSize < 0)
        {
            SizeErr.text = "Некорректный ввод!";
        }
        else
        {
            SizeErr.text = "";
            // The input is divided by 1000, so 10000 becomes 10.
            double sizeKDSI = Convert.ToDouble(size.text) / 1000;
            // SCED stays inside EAF, so the PM shown includes it. The schedule uses the effort
            // without SCED, and SCED is applied once, as the outer factor in TM.
            EAF = pers * prex * rcpx * ruse * pdif * fcil * sced;
            SF = prec + flex + resl + team + pmat;
            // E runs from 0.91 when all scale values are 0 up to about 1.226 when all are at index
            // 0.
            E = 0.91 + 0.01 * SF;
            // With the defaults and a size of 10000: 2.94·10^1.0997 ≈ 37.0.
            PM = EAF * 2.94 * Math.Pow(sizeKDSI, E);
            // With the defaults, the exponent is 0.318, 37.0^0.318 ≈ 3.15 and TM ≈ 11.6.
            TM = sced * 3.67 * Math.Pow(PM / sced, (0.28 + 0.2 * (E - 0.91)));
            // Here the EAF shown includes sced, so the PM label equals the EAF label times
            // 2.94·KDSI^E.
            pm.text = PM.ToString("0.###");
            tm.text = TM.ToString("0.###");
            e.text = E.ToString("0.###");
            eaf.text = EAF.ToString("0.###");
            sf.text = SF.ToString("0.###");
        }
    }
}
