/*
 * Computes PM and TM from a size input and twenty-two ratings chosen by index through callbacks.
 * Five handlers set additive scale values and seventeen set multiplicative factors; each stores a
 * table value in a field and echoes it to its label. ClickAnswer reads all fields when pressed, so
 * the handlers may run in any order and any number of times. It sums the scale values into an
 * exponent, multiplies the factors into EAF, and writes PM, TM, E, EAF and SF as text. The fields
 * start at usable defaults, so ClickAnswer works before any handler has run.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Cocomo2DetOc : MonoBehaviour
{
    [SerializeField] public Text pm, tm, e, eaf, sf;
    [SerializeField] public Text PREC, FLEX, RESL, TEAM, PMAT;
    [SerializeField] public Text ACAP, AEXP, PCAP, PCON, PEXP, LTEX, RELY, DATA, CPLX, RUSE, DOCU, TIME, STOR, PVOL, TOOL, SITE, SCED;
    [SerializeField] public Text SizeErr;
    [SerializeField] public InputField size;
    /// <summary>
    /// These defaults are the index-2 ratings; they sum to 18.97, which gives E = 0.91 + 0.1897 =
    /// 1.0997.
    /// </summary>
    private double prec = 3.72, flex = 3.04, resl = 4.24, team = 3.29, pmat = 4.68;
    /// <summary>
    /// Every factor starts at 1, the neutral value in each table below, so a factor that was never
    /// set leaves EAF unchanged.
    /// </summary>
    private double acap = 1,  aexp = 1, pcap = 1, pcon = 1, pexp = 1, ltex = 1, rely = 1, data = 1, cplx = 1, ruse = 1, docu = 1, time = 1, stor = 1, pvol = 1, tool = 1, site = 1, sced = 1;
    /// <summary>
    /// All results are recomputed from scratch on each ClickAnswer, so no earlier value carries
    /// over.
    /// </summary>
    private double SF, E, PM, TM, EAF;

    /// <summary>
    /// Index 0 gives the largest value and index 5 gives 0, so a lower index raises the exponent.
    /// An id outside 0–5 keeps the previous value but still rewrites the label.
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
        // ToString without a format uses the current culture, so the decimal separator may be a
        // comma.
        PREC.text = prec.ToString();
    }
    /// <summary>
    /// Same six-level shape as ChPREC: roughly equal steps from 5.07 down to 0.
    /// </summary>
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
    /// <summary>
    /// Same shape, from 7.07 down to 0 in steps of about 1.41.
    /// </summary>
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
    /// <summary>
    /// Same shape, from 5.48 down to 0.
    /// </summary>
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
    /// <summary>
    /// Same shape, from 7.8 down to 0 in steps of 1.56.
    /// </summary>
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
    /// There are five ratings, 0–4, and the value falls as the index rises, so a higher index
    /// lowers EAF. Any other id keeps the previous value.
    /// </summary>
    public void ChACAP(int id)
    {
        switch (id)
        {
            case 0: acap = 1.42; break;
            case 1: acap = 1.19; break;
            case 2: acap = 1; break;
            case 3: acap = 0.85; break;
            case 4: acap = 0.71; break;
        }
        ACAP.text = acap.ToString();
    }
    /// <summary>
    /// Same falling five-level shape as ACAP, with 1 at index 2.
    /// </summary>
    public void ChAEXP(int id)
    {
        switch (id)
        {
            case 0: aexp = 1.22; break;
            case 1: aexp = 1.10; break;
            case 2: aexp = 1; break;
            case 3: aexp = 0.88; break;
            case 4: aexp = 0.81; break;
        }
        AEXP.text = aexp.ToString();
    }
    public void ChPCAP(int id)
    {
        switch (id)
        {
            case 0: pcap = 1.34; break;
            case 1: pcap = 1.15; break;
            case 2: pcap = 1; break;
            case 3: pcap = 0.88; break;
            case 4: pcap = 0.76; break;
        }
        PCAP.text = pcap.ToString();
    }
    public void ChPCON(int id)
    {
        switch (id)
        {
            case 0: pcon = 1.29; break;
            case 1: pcon = 1.12; break;
            case 2: pcon = 1; break;
            case 3: pcon = 0.90; break;
            case 4: pcon = 0.81; break;
        }
        PCON.text = pcon.ToString();
    }
    public void ChPEXP(int id)
    {
        switch (id)
        {
            case 0: pexp = 1.19; break;
            case 1: pexp = 1.09; break;
            case 2: pexp = 1; break;
            case 3: pexp = 0.91; break;
            case 4: pexp = 0.85; break;
        }
        PEXP.text = pexp.ToString();
    }
    public void ChLTEX(int id)
    {
        switch (id)
        {
            case 0: ltex = 1.20; break;
            case 1: ltex = 1.09; break;
            case 2: ltex = 1; break;
            case 3: ltex = 0.91; break;
            case 4: ltex = 0.84; break;
        }
        LTEX.text = ltex.ToString();
    }
    /// <summary>
    /// Unlike the capability factors, this one rises with the index, from 0.82 to 1.26, so a higher
    /// index raises EAF.
    /// </summary>
    public void ChRELY(int id)
    {
        switch (id)
        {
            case 0: rely = 0.82; break;
            case 1: rely = 0.92; break;
            case 2: rely = 1; break;
            case 3: rely = 1.10; break;
            case 4: rely = 1.26; break;
        }
        RELY.text = rely.ToString();
    }
    /// <summary>
    /// Only four ratings, 0–3, with the neutral 1 at index 1.
    /// </summary>
    public void ChDATA(int id)
    {
        switch (id)
        {
            case 0: data = 0.90; break;
            case 1: data = 1; break;
            case 2: data = 1.14; break;
            case 3: data = 1.28; break;
        }
        DATA.text = data.ToString();
    }
    /// <summary>
    /// Six ratings, 0–5, rising from 0.73 to 1.74.
    /// </summary>
    public void ChCPLX(int id)
    {
        switch (id)
        {
            case 0: cplx = 0.73; break;
            case 1: cplx = 0.87; break;
            case 2: cplx = 1; break;
            case 3: cplx = 1.17; break;
            case 4: cplx = 1.34; break;
            case 5: cplx = 1.74; break;
        }
        CPLX.text = cplx.ToString();
    }
    /// <summary>
    /// Five levels rising from 0.95, with 1 at index 1.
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
    public void ChDOCU(int id)
    {
        switch (id)
        {
            case 0: docu = 0.81; break;
            case 1: docu = 0.91; break;
            case 2: docu = 1; break;
            case 3: docu = 1.11; break;
            case 4: docu = 1.23; break;
        }
        DOCU.text = docu.ToString();
    }
    /// <summary>
    /// Four ratings that start at 1, so index 0 is neutral and higher indices only add effort.
    /// </summary>
    public void ChTIME(int id)
    {
        switch (id)
        {
            case 0: time = 1; break;
            case 1: time = 1.11; break;
            case 2: time = 1.29; break;
            case 3: time = 1.63; break;
        }
        TIME.text = time.ToString();
    }
    /// <summary>
    /// Same shape as TIME: neutral at index 0 and rising to 1.46.
    /// </summary>
    public void ChSTOR(int id)
    {
        switch (id)
        {
            case 0: stor = 1; break;
            case 1: stor = 1.05; break;
            case 2: stor = 1.17; break;
            case 3: stor = 1.46; break;
        }
        STOR.text = stor.ToString();
    }
    /// <summary>
    /// Four levels with 1 at index 1, rising to 1.30.
    /// </summary>
    public void ChPVOL(int id)
    {
        switch (id)
        {
            case 0: pvol = 0.87; break;
            case 1: pvol = 1; break;
            case 2: pvol = 1.15; break;
            case 3: pvol = 1.30; break;
        }
        PVOL.text = pvol.ToString();
    }
    /// <summary>
    /// Falls from 1.17 to 0.78, so a higher index lowers EAF.
    /// </summary>
    public void ChTOOL(int id)
    {
        switch (id)
        {
            case 0: tool = 1.17; break;
            case 1: tool = 1.09; break;
            case 2: tool = 1; break;
            case 3: tool = 0.90; break;
            case 4: tool = 0.78; break;
        }
        TOOL.text = tool.ToString();
    }
    /// <summary>
    /// Six ratings, 0–5, falling from 1.22 to 0.8.
    /// </summary>
    public void ChSITE(int id)
    {
        switch (id)
        {
            case 0: site = 1.22; break;
            case 1: site = 1.09; break;
            case 2: site = 1; break;
            case 3: site = 0.93; break;
            case 4: site = 0.86; break;
            case 5: site = 0.8; break;
        }
        SITE.text = site.ToString();
    }
    /// <summary>
    /// Indices 2, 3 and 4 all give 1, so only 0 and 1 change the results; ClickAnswer handles this
    /// factor separately from the others.
    /// </summary>
    public void ChSCED(int id)
    {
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
        // Empty, non-integer and negative text is rejected; zero passes and gives PM and TM of 0.
        if (size.text == null || size.text == "" || !long.TryParse(size.text, out long parsedSize) || parsedSize < 0)
        {
            SizeErr.text = "Некорректный ввод!";
        }
        else
        {
            SizeErr.text = "";
            // The input is divided by 1000, so 10000 becomes 10.
            double sizeKDSI = Convert.ToDouble(size.text) / 1000;
            // This is the product of all seventeen factors, sced included.
            EAF = acap * aexp * pcap * pcon * pexp * ltex * rely * data * cplx * ruse * docu * time * stor * pvol * tool * site * sced;
            SF = prec + flex + resl + team + pmat;
            // E runs from 0.91 when every scale value is 0 up to about 1.226 when every scale
            // value is at index 0 (SF = 31.62).
            E = 0.91 + 0.01 * SF;
            // This PM includes sced and is the one shown. With the defaults and a size of 10000:
            // 2.45·10^1.0997 ≈ 30.8.
            PM = EAF * 2.45 * Math.Pow(sizeKDSI, E);
            pm.text = PM.ToString("0.###");
            // Dividing sced back out leaves the other sixteen factors. The recomputed PM and the
            // EAF label both use this reduced value, so when sced is not 1 the PM label is not the
            // EAF label times 2.45·KDSI^E.
            EAF /= sced;
            // This PM, without sced, feeds only the schedule; the PM label keeps the earlier
            // value.
            PM = EAF * 2.45 * Math.Pow(sizeKDSI, E);
            // sced is applied once here, as the outer factor, and the exponent grows by 0.2 per
            // unit of E above 0.91. With the defaults and a size of 10000, the exponent is 0.318,
            // 30.8^0.318 ≈ 2.97 and TM ≈ 10.9. With sced at index 0, TM ≈ 15.6 and the PM label
            // shows ≈ 44.1.
            TM = sced * 3.67 * Math.Pow(PM, (0.28 + 0.2 * (E - 0.91)));
            tm.text = TM.ToString("0.###");
            // The format keeps at most three decimals and drops trailing zeros.
            e.text = E.ToString("0.###");
            eaf.text = EAF.ToString("0.###");
            sf.text = SF.ToString("0.###");
        }
    }
}
