/*
 * Computes an effort and schedule estimate from a size in source lines and fifteen cost
 * multipliers, and shows the results in UI labels. Each Ch handler takes an option index, stores
 * the matching multiplier or coefficient in a field and echoes it to its label. ClickAnswer reads
 * all those fields at once, so the handlers may run in any order and any number of times before
 * it. Results are only written when the size is valid.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class cocomoProm : MonoBehaviour
{
    /// <summary>
    /// Shows PM, the effort value, which ClickAnswer writes with at most three decimals.
    /// </summary>
    [SerializeField]
    public Text pm;//МЧ
    /// <summary>
    /// Shows TM, which ClickAnswer derives from PM and formats the same way.
    /// </summary>
    [SerializeField]
    public Text tm;//ВПР

    [SerializeField]
    public Text eaf;

    /// <summary>
    /// a, b and d display the coefficients chosen in ChTypeCompany; ci has no label and stays 2.5.
    /// </summary>
    [SerializeField]
    public Text a;
    [SerializeField]
    public Text b;
    [SerializeField]
    public Text d;
    /// <summary>
    /// Each label from here through ComplGraph shows the multiplier that its matching Ch handler
    /// last stored.
    /// </summary>
    [SerializeField]
    public Text ReqReliabil;
    [SerializeField]
    public Text SizeDB;
    [SerializeField]
    public Text ProdComplxt;
    [SerializeField]
    public Text LimitPerfm;
    [SerializeField]
    public Text LimitData;
    [SerializeField]
    public Text Insability;
    [SerializeField]
    public Text RecTime;
    [SerializeField]
    public Text AbilAnalit;
    [SerializeField]
    public Text ExpDevelp;
    [SerializeField]
    public Text AbilDevelp;
    [SerializeField]
    public Text ExpUseVirt;
    [SerializeField]
    public Text ExpPL;
    [SerializeField]
    public Text UseMethod;
    [SerializeField]
    public Text UseTools;
    [SerializeField]
    public Text ComplGraph;
    /// <summary>
    /// Receives an error message when the size text is rejected, and is emptied on a valid click.
    /// </summary>
    [SerializeField]
    public Text SizeErr;
    /// <summary>
    /// Size in source lines as a whole number; ClickAnswer divides it by 1000.
    /// </summary>
    [SerializeField]
    public InputField size;
    double PM, TM, EAF;

    /// <summary>
    /// These start values match case 0 of ChTypeCompany, so a calculation made before any type is
    /// chosen uses that row.
    /// </summary>
    double ai = 3.2;
    double bi = 1.05;
    /// <summary>
    /// Schedule coefficient; no handler changes it, so all three type rows share 2.5.
    /// </summary>
    double ci = 2.5;
    double di = 0.38;
    /// <summary>
    /// Every multiplier starts at 1, so a driver that is never changed leaves EAF as it is.
    /// </summary>
    double reqReliab = 1;
    double sizeDB = 1;
    double prodComplxt = 1;
    double limitPerfm = 1;
    double limitData = 1;
    double insability = 1;
    double recTime = 1;
    double abilAnalit = 1;
    double expDevelp = 1;
    double abilDevelp = 1;
    double expUseVirt = 1;
    double expPL = 1;
    double useMethod = 1;
    double useTools = 1;
    double complGraph = 1;

    /// <summary>
    /// Options 0 to 2 select a coefficient row: a larger b makes effort grow faster with size, and
    /// a smaller d makes the schedule grow slower with PM. Any other id keeps the current row but
    /// still rewrites the three labels.
    /// </summary>
    public void ChTypeCompany(int id)
    {
        switch (id)
        {
            case 0:
                ai = 3.2;
                bi = 1.05;
                di = 0.38;
                break;
            case 1:
                ai = 3.0;
                bi = 1.12;
                di = 0.35;
                break;
            case 2:
                ai = 2.8;
                bi = 1.20;
                di = 0.32;
                break;
        }
        a.text = ai.ToString();
        b.text = bi.ToString();
        d.text = di.ToString();
    }
    /// <summary>
    /// Each Ch handler has this shape: the option index picks a value, the option whose value is
    /// 1.00 leaves EAF unchanged, and an id outside the cases keeps the previous value while the
    /// label is still rewritten.
    /// </summary>
    public void ChReqReliab(int id)
    {
        switch (id)
        {
            case 0:
                reqReliab = 0.75;
                break;
            case 1:
                reqReliab = 0.88;
                break;
            case 2:
                reqReliab = 1.00;
                break;
            case 3:
                reqReliab = 1.15;
                break;
            case 4:
                reqReliab = 1.40;
                break;
        }
        ReqReliabil.text = reqReliab.ToString();
    }
    /// <summary>
    /// Only four options here, running from 0.94 to 1.16.
    /// </summary>
    public void ChSizeDB(int id)
    {
        switch (id)
        {
            case 0:
                sizeDB = 0.94;
                break;
            case 1:
                sizeDB = 1.00;
                break;
            case 2:
                sizeDB = 1.08;
                break;
            case 3:
                sizeDB = 1.16;
                break;
        }
        SizeDB.text = sizeDB.ToString();
    }
    /// <summary>
    /// Six options, the widest spread of all the drivers, from 0.7 to 1.65.
    /// </summary>
    public void ChProdComplxt(int id)
    {
        switch (id)
        {
            case 0:
                prodComplxt = 0.7;
                break;
            case 1:
                prodComplxt = 0.85;
                break;
            case 2:
                prodComplxt = 1.00;
                break;
            case 3:
                prodComplxt = 1.15;
                break;
            case 4:
                prodComplxt = 1.3;
                break;
            case 5:
                prodComplxt = 1.65;
                break;
        }
        ProdComplxt.text = prodComplxt.ToString();
    }
    /// <summary>
    /// Option 0 is already 1.00 here, so this driver and ChLimitData can only raise EAF or keep it
    /// as it is.
    /// </summary>
    public void ChLimitPerfm(int id)
    {
        switch (id)
        {
            case 0:
                limitPerfm = 1.00;
                break;
            case 1:
                limitPerfm = 1.11;
                break;
            case 2:
                limitPerfm = 1.3;
                break;
            case 3:
                limitPerfm = 1.66;
                break;
        }
        LimitPerfm.text = limitPerfm.ToString();
    }
    public void ChLimitData(int id)
    {
        switch (id)
        {
            case 0:
                limitData = 1.00;
                break;
            case 1:
                limitData = 1.06;
                break;
            case 2:
                limitData = 1.21;
                break;
            case 3:
                limitData = 1.56;
                break;
        }
        LimitData.text = limitData.ToString();
    }
    public void ChInsability(int id)
    {
        switch (id)
        {
            case 0:
                insability = 0.87;
                break;
            case 1:
                insability = 1.00;
                break;
            case 2:
                insability = 1.15;
                break;
            case 3:
                insability = 1.3;
                break;
        }
        Insability.text = insability.ToString();
    }
    public void ChRecTime(int id)
    {
        switch (id)
        {
            case 0:
                recTime = 0.87;
                break;
            case 1:
                recTime = 1.00;
                break;
            case 2:
                recTime = 1.07;
                break;
            case 3:
                recTime = 1.15;
                break;
        }
        RecTime.text = recTime.ToString();
    }
    /// <summary>
    /// The order here is reversed from the drivers above: a higher option index gives a smaller
    /// value and so less effort.
    /// </summary>
    public void ChAbilAnalit(int id)
    {
        switch (id)
        {
            case 0:
                abilAnalit = 1.46;
                break;
            case 1:
                abilAnalit = 1.19;
                break;
            case 2:
                abilAnalit = 1.00;
                break;
            case 3:
                abilAnalit = 0.86;
                break;
            case 4:
                abilAnalit = 0.71;
                break;
        }
        AbilAnalit.text = abilAnalit.ToString();
    }
    public void ChExpDevelp(int id)
    {
        switch (id)
        {
            case 0:
                expDevelp = 1.29;
                break;
            case 1:
                expDevelp = 1.13;
                break;
            case 2:
                expDevelp = 1.00;
                break;
            case 3:
                expDevelp = 0.91;
                break;
            case 4:
                expDevelp = 0.82;
                break;
        }
        ExpDevelp.text = expDevelp.ToString();
    }
    public void ChAbilDevelp(int id)
    {
        switch (id)
        {
            case 0:
                abilDevelp = 1.42;
                break;
            case 1:
                abilDevelp = 1.17;
                break;
            case 2:
                abilDevelp = 1.00;
                break;
            case 3:
                abilDevelp = 0.86;
                break;
            case 4:
                abilDevelp = 0.7;
                break;
        }
        AbilDevelp.text = abilDevelp.ToString();
    }
    public void ChExpUseVirt(int id)
    {
        switch (id)
        {
            case 0:
                expUseVirt = 1.21;
                break;
            case 1:
                expUseVirt = 1.1;
                break;
            case 2:
                expUseVirt = 1.00;
                break;
            case 3:
                expUseVirt = 0.9;
                break;
        }
        ExpUseVirt.text = expUseVirt.ToString();
    }
    public void ChExpPL(int id)
    {
        switch (id)
        {
            case 0:
                expPL = 1.14;
                break;
            case 1:
                expPL = 1.07;
                break;
            case 2:
                expPL = 1.0;
                break;
            case 3:
                expPL = 0.95;
                break;
        }
        ExpPL.text = expPL.ToString();
    }
    public void ChUseMethod(int id)
    {
        switch (id)
        {
            case 0:
                useMethod = 1.24;
                break;
            case 1:
                useMethod = 1.1;
                break;
            case 2:
                useMethod = 1.00;
                break;
            case 3:
                useMethod = 0.91;
                break;
            case 4:
                useMethod = 0.82;
                break;
        }
        UseMethod.text = useMethod.ToString();
    }
    public void ChUseTools(int id)
    {
        switch (id)
        {
            case 0:
                useTools = 1.24;
                break;
            case 1:
                useTools = 1.1;
                break;
            case 2:
                useTools = 1.00;
                break;
            case 3:
                useTools = 0.91;
                break;
            case 4:
                useTools = 0.83;
                break;
        }
        UseTools.text = useTools.ToString();
    }
    /// <summary>
    /// The values are not monotonic: option 2 gives the minimum of 1.00, and the options on both
    /// sides of it are higher.
    /// </summary>
    public void ChComplGraph(int id)
    {
        switch (id)
        {
            case 0:
                complGraph = 1.23;
                break;
            case 1:
                complGraph = 1.08;
                break;
            case 2:
                complGraph = 1.00;
                break;
            case 3:
                complGraph = 1.04;
                break;
            case 4:
                complGraph = 1.1;
                break;
        }
        ComplGraph.text = complGraph.ToString();
    }

    /// <summary>
    /// Validates the size, then derives EAF, PM and TM from the stored fields in that order, since
    /// each formula uses the one before it.
    /// </summary>
    public void ClickAnswer()
    {
        long sizeValue;
        // Only whole numbers of zero or more pass; text such as 1.5, -3, letters or a value beyond
        // the long range shows the error and returns, leaving earlier results on screen.
        if (size.text == null || size.text == "" || !long.TryParse(size.text, out sizeValue) || sizeValue < 0)
        {
            SizeErr.text = "Некорректный ввод!";
            return;
        }
        else SizeErr.text = "";

        // The text has already parsed as a long, so this conversion succeeds; 10000 lines gives
        // KSLOC 10, and 0 gives 0.
        double KSLOC = Convert.ToDouble(size.text) / 1000.0;

        // With every multiplier at 1, EAF is 1; setting only ReqReliab to option 4 makes it 1.40.
        EAF = reqReliab * sizeDB * prodComplxt * limitPerfm * limitData * insability * recTime * abilAnalit * expDevelp * abilDevelp * expUseVirt * expPL * useMethod * useTools * complGraph;
        // Example with type 0, EAF 1 and KSLOC 10: 3.2 × 10^1.05 ≈ 3.2 × 11.22 ≈ 35.905. A KSLOC
        // of 0 gives a PM of 0.
        PM = EAF * ai * Math.Pow(KSLOC, bi);
        // Continuing the example: 2.5 × 35.905^0.38 ≈ 2.5 × 3.899 ≈ 9.748, and a PM of 0 gives a
        // TM of 0.
        TM = ci * Math.Pow(PM, di);
        // The 0.### format rounds to at most three decimals and drops trailing zeros, so 35.9046
        // shows as 35.905.
        pm.text = PM.ToString("0.###");
        tm.text = TM.ToString("0.###");
        eaf.text = EAF.ToString("0.###");
    }
}
