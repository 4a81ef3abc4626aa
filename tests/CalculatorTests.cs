/*
 * Checks the calculator scripts and two TextMesh samples by calling them directly rather than
 * through the example program. Each test builds a script, lets Program.Wire fill its serialized
 * fields, sets input text or calls a Ch handler with a dropdown index, then clicks and compares
 * label texts.
 */
using System;
using TMPro;
using Xunit;

public class CalculatorTests
{
    [Fact]
    public void BasicModelGivesEffortAndScheduleOfTheChosenProjectType()
    {
        ChooseTypeCompany script = new ChooseTypeCompany();
        // Without wiring, every serialized control field would be null; Wire gives each a new
        // object whose text starts null.
        Program.Wire(script);
        script.ChTypeCompany(1);
        script.size.text = "10000";
        script.ClickAnswer();
        Assert.Equal(new[] { "3", "1.12", "0.35", "39.548", "9.056" }, new[] { script.a.text, script.b.text, script.d.text, script.pm.text, script.tm.text });
    }

    [Theory]
    [InlineData("")]
    [InlineData("12.5")]
    [InlineData("-1")]
    public void BasicModelRefusesASizeThatIsNotANonNegativeWholeNumber(string size)
    {
        ChooseTypeCompany script = new ChooseTypeCompany();
        Program.Wire(script);
        script.size.text = size;
        script.ClickAnswer();
        Assert.Equal("Некорректный ввод!", script.SizeErr.text);
        // The label text is still the null the stub starts with, so a refused size writes no
        // result.
        Assert.Null(script.pm.text);
    }

    [Fact]
    public void IntermediateModelAppliesDriversAndOrganisationType()
    {
        cocomoProm script = new cocomoProm();
        Program.Wire(script);
        script.size.text = "32000";
        script.ClickAnswer();
        Assert.Equal(new[] { "121.775", "15.504", "1" }, new[] { script.pm.text, script.tm.text, script.eaf.text });

        script.ChReqReliab(4);
        script.ClickAnswer();
        // The expected text is recomputed and formatted with 0.###, so it rounds like the literal
        // expectations above.
        Assert.Equal((1.4 * 3.2 * Math.Pow(32, 1.05)).ToString("0.###"), script.pm.text);

        // The script keeps earlier choices between clicks, so the driver is set back to index 2
        // before the organisation type is checked alone.
        script.ChReqReliab(2);
        script.ChTypeCompany(2);
        script.ClickAnswer();
        double pm = 2.8 * Math.Pow(32, 1.2);
        Assert.Equal(new[] { pm.ToString("0.###"), (2.5 * Math.Pow(pm, 0.32)).ToString("0.###") }, new[] { script.pm.text, script.tm.text });
    }

    [Fact]
    public void EarlyDesignModelAppliesScedOnceToTheSchedule()
    {
        Cocomo2Predv script = new Cocomo2Predv();
        Program.Wire(script);
        script.size.text = "10000";
        script.ClickAnswer();
        Assert.Equal(new[] { "36.987", "11.567", "1.1", "18.97" }, new[] { script.pm.text, script.tm.text, script.e.text, script.sf.text });

        // Index 0 changes the tm text; index 4 then brings SCED to 1 and both results back to
        // their first values.
        script.ChSCED(0);
        script.ClickAnswer();
        Assert.Equal("16.54", script.tm.text);

        script.ChSCED(4);
        script.ClickAnswer();
        Assert.Equal(new[] { "1", "36.987", "11.567" }, new[] { script.SCED.text, script.pm.text, script.tm.text });
    }

    [Fact]
    public void DetailedModelKeepsScedInEffortAndDividesItOutOfTheSchedule()
    {
        Cocomo2DetOc script = new Cocomo2DetOc();
        Program.Wire(script);
        script.size.text = "10000";
        script.ClickAnswer();
        Assert.Equal(new[] { "30.822", "10.915", "1.1", "18.97", "1" }, new[] { script.pm.text, script.tm.text, script.e.text, script.sf.text, script.eaf.text });

        script.ChSCED(0);
        script.ClickAnswer();
        Assert.Equal(new[] { "44.076", "15.609", "1" }, new[] { script.pm.text, script.tm.text, script.eaf.text });

        // The expected eaf is the product of the three factors only, with no factor for the SCED
        // choice still set, as the 1 above showed.
        script.ChDATA(0);
        script.ChACAP(1);
        script.ChRELY(0);
        script.ClickAnswer();
        Assert.Equal((0.90 * 1.19 * 0.82).ToString("0.###"), script.eaf.text);
    }

    [Fact]
    public void DropdownSampleShowsBothChoicesOrTheError()
    {
        DropdownSample script = new DropdownSample();
        // Wire's dictionary reaches the dropdowns and label by field name.
        var fields = Program.Wire(script);
        ((TMP_Dropdown)fields["dropdownWithoutPlaceholder"]).value = 1;
        ((TMP_Dropdown)fields["dropdownWithPlaceholder"]).value = 2;
        script.OnButtonClick();
        Assert.Equal("Selected values:\n1 - 2", ((TextMeshProUGUI)fields["text"]).text);

        ((TMP_Dropdown)fields["dropdownWithPlaceholder"]).value = -1;
        script.OnButtonClick();
        Assert.Equal("Error: Please make a selection", ((TextMeshProUGUI)fields["text"]).text);
    }

    [Fact]
    public void PhoneNumberValidatorFormatsDigitsAndRefusesLetters()
    {
        TMP_PhoneNumberValidator validator = new TMP_PhoneNumberValidator();
        string text = "";
        foreach (char ch in "5551234567")
        {
            // The caret goes to the end before each character, so each digit is typed after the
            // text so far.
            int pos = text.Length;
            validator.Validate(ref text, ref pos, ch);
        }
        Assert.Equal("(555) 123-4567", text);

        int caret = text.Length;
        // A refused character returns (char)0 and leaves the text unchanged.
        Assert.Equal((char)0, validator.Validate(ref text, ref caret, 'a'));
        Assert.Equal("(555) 123-4567", text);
    }
}
