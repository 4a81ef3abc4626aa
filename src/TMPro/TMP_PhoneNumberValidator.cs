using System;
using UnityEngine;
using UnityEngine.UI;


namespace TMPro
{
    /// <summary>
    /// Sample custom text input validation script.
    /// This sample is meant to demonstrate significant flexibility
    /// and customizability of text input fields,
    /// and shouldn't be used wholesale.
    /// </summary>
    [Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        /// <summary>
        /// Custom text input validation function.
        /// </summary>
        /// <param name="text">Current full string in the input field.</param>
        /// <param name="pos">
        /// Current position of the text input caret,
        /// can be manipulated **in addition to** possible
        /// editing of the text string itself.
        /// </param>
        /// <param name="ch">Character being inserted.</param>
        /// <returns>Character actually inserted.</returns>
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");
            //First, we want to ensure we only allow valid phone numbering
            //characters to be inserted.
            if (ch < '0' || ch > '9') //We can ignore empty space because its automatically handled by contentType.
            {
                //Not acceptable, do nothing.  Remove character.
                return (char)0;
            }

            //Now, we want to handle where in the string we want to insert the character.
            //We'll format it for a standard US 10-digit phone number.
            int length = text.Length;
            // Only the iteration where i equals the current length appends. Earlier iterations
            // just overwrite pos, so pos ends up equal to the new text length. The incoming caret
            // position is ignored, and digits always go at the end. Typing 5551234567 into an
            // empty field builds "(555) 123-4567".
            for (int i = 0; i <= length; ++i)
            {
                switch (i)
                {
                    case 0:
                        if (i == length)
                            text = "(" + ch;
                        pos = 2;
                        break;

                    case 1:
                        if (i == length)
                            text += ch;
                        pos = 2;
                        break;

                    case 2:
                        if (i == length)
                            text += ch;
                        pos = 3;
                        break;

                    case 3:
                        if (i == length)
                            text += ch + ") ";
                        pos = 6;
                        break;

                    // This case is reached when the text stops right after the area code, such as
                    // "(555" after deletions. The missing ") " is restored before the digit, just
                    // as cases 5 and 9 restore the space and the "-".
                    case 4:
                        if (i == length)
                            text += ") " + ch;
                        pos = 7;
                        break;

                    case 5:
                        if (i == length)
                            text += " " + ch;
                        pos = 7;
                        break;

                    case 6:
                        if (i == length)
                            text += ch;
                        pos = 7;
                        break;

                    case 7:
                        if (i == length)
                            text += ch;
                        pos = 8;
                        break;

                    case 8:
                        if (i == length)
                            text += ch + "-";
                        pos = 10;
                        break;

                    case 9:
                        if (i == length)
                            text += "-" + ch;
                        pos = 11;
                        break;

                    case 10:
                        if (i == length)
                            text += ch;
                        pos = 11;
                        break;

                    case 11:
                        if (i == length)
                            text += ch;
                        pos = 12;
                        break;

                    //Ignore extension numbers.  Lines are only allowed 14 characters.
                    case 12:
                        if (i == length)
                            text += ch;
                        pos = 13;
                        break;

                    case 13:
                        if (i == length)
                            text += ch;
                        pos = 14;
                        break;

                    // At 14 or more characters no case appends, so the text is unchanged. pos is
                    // left at 14 by the case 13 iteration, and ch is still returned.
                    default:
                        break;
                }
            }

            //Return the character that was just added to the string.
            //If we wish to prevent automatic caret movement,
            //we can always return (char)0 and manually add it.
            return ch;
        }
    }
}
