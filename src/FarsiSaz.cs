using UnityEngine;

/// <summary>
/// Turns logical-order Persian text into presentation-form glyphs. MakeMePersian also reverses the
/// text into visual order. The IsChasban state carries over between method calls, so calls on one
/// instance must not interleave.
/// </summary>
public class FarsiSaz
{


    /// <summary>
    /// Joining state passed from each letter to the next; every Convert method reads and then
    /// overwrites it. It is false at the start of every word, because each word ends with
    /// ConvertTOEnd and an empty part calls nothing.
    /// </summary>
    bool IsChasban = false; // چک می کند که آیا حرف فعلی امکان چسبیدن به حرف بعدی را دارد یا خیر
                            // این متغیر عمومی و اصلی در سایر توابع است
    public FarsiSaz()
    {

    }



    /// <summary>
    /// Shapes every space-separated part letter by letter, then reverses the whole line. The result
    /// always ends with extra spaces, because each part adds one and reverseText adds more.
    /// </summary>
    public string MakeMePersian(string Matn) // متن ورودی فارسی
    {
        string akharinList = string.Empty;

        string newText = string.Empty;

        // Listed punctuation gets a space on both sides so it becomes a part of its own. Such a
        // part is one character long, and ConvertTOEnd returns it unchanged. Example: "word."
        // becomes "word . ", which splits into "word", "." and "".
        for (int g = 0; g < Matn.Length; g++) // برای جدا کردن پرانتز ها و ؟ و . و کاماها
        {
                if (Matn[g] == '(' || Matn[g] == ')'|| Matn[g]== '،'|| Matn[g]== '.'|| Matn[g] == '?'|| Matn[g] == ':'|| Matn[g] == '«'|| Matn[g] == '»' || Matn[g] == '\"')
                {
                    newText += " " + Matn[g] + " ";
                }
                else
                {
                    newText += Matn[g];
                }
        }

        Matn = newText;



        // Split keeps empty parts for consecutive spaces. Each empty part still adds one space at
        // the end of the loop, so runs of spaces are kept, not collapsed.
        string[] BakhashaBekhashVal = Matn.Split(' '); // جدا سازی کلمات برای تشخیص کلمات جدا
        for (int bakh = 0; bakh < BakhashaBekhashVal.Length; bakh++) // بررسی الفبا به الفبا تهای تک به تک بخشها
        {
            for (int j = 0; j < BakhashaBekhashVal[bakh].Length; j++) // بررسی الفبا به الفبا تهای هر کلمه
            {
                char charValue = BakhashaBekhashVal[bakh][j];

                // A one-letter part has no neighbour to join, and IsChasban is false here, so it
                // always gets its isolated form.
                if (BakhashaBekhashVal[bakh].Length == 1) // اگر طول آن بخش یک بود
                {
                    string AkhCharBAkhsh = ConvertTOEnd(charValue);

                    akharinList += AkhCharBAkhsh;
                }
                else
                {
                    if (j == 0) // آن حرفی که نیاز به ابتدایی دارد
                    {
                        // The first letter takes its initial form when it has one, whatever came
                        // before it in the line.
                        string IncharBAkhsh = ConvertTOAval(charValue); // فارسی ساز اصلی
                        akharinList += IncharBAkhsh;
                    }
                    else if (j > 0 && j < BakhashaBekhashVal[bakh].Length - 1) // آن حرفی که نیاز به وسط دارد
                    {
                        // A middle letter is shaped against the joining state left by the previous
                        // letter. This is how a non-joining letter such as ا splits a word into
                        // separately joined pieces.
                        string VastCharBAkhsh = ConvertTOVasat(charValue);  // فارسی ساز اصلی
                        akharinList += VastCharBAkhsh;
                    }
                    else  // آن حرفی که نیاز به آخر دارد
                    {
                        // The last letter takes its final form after a joining letter and its
                        // isolated form after a non-joining one. It always leaves IsChasban false.
                        string AkhCharBAkhsh = ConvertTOEnd(charValue);  // فارسی ساز اصلی
                        akharinList += AkhCharBAkhsh;
                    }
                }
            }

            // Every part, even an empty one, is followed by one space.
            akharinList += " ";
        }
        // Reversal must come after shaping, because shaping needs logical order to know each
        // letter's neighbours.
        akharinList = reverseText(akharinList);

        return akharinList;
    }


    /// <summary>
    /// Same shaping as MakeMePersian, but the result stays in logical order. Digits, Latin and
    /// brackets are left untouched.
    /// </summary>
    public string MakeMePersianNoRev(string Matn) // متن ورودی فارسی
    {
        string akharinList = string.Empty;

        string newText = string.Empty;

        for (int g = 0; g < Matn.Length; g++) // برای جدا کردن پرانتز ها و ؟ و . و کاماها
        {
                if (Matn[g] == '(' || Matn[g] == ')' || Matn[g] == '،' || Matn[g] == '.' || Matn[g] == '?' || Matn[g] == ':' || Matn[g] == '«' || Matn[g] == '»' || Matn[g] == '\"')
                {
                    newText += " " + Matn[g] + " ";
                }
                else
                {
                    newText += Matn[g];
                }
        }

        Matn = newText;



        string[] BakhashaBekhashVal = Matn.Split(' '); // جدا سازی کلمات برای تشخیص کلمات جدا
        for (int bakh = 0; bakh < BakhashaBekhashVal.Length; bakh++) // بررسی الفبا به الفبا تهای تک به تک بخشها
        {
            for (int j = 0; j < BakhashaBekhashVal[bakh].Length; j++) // بررسی الفبا به الفبا تهای هر کلمه
            {
                char charValue = BakhashaBekhashVal[bakh][j];

                if (BakhashaBekhashVal[bakh].Length == 1) // اگر طول آن بخش یک بود
                {
                    string AkhCharBAkhsh = ConvertTOEnd(charValue);

                    akharinList += AkhCharBAkhsh;
                }
                else
                {
                    if (j == 0) // آن حرفی که نیاز به ابتدایی دارد
                    {
                        string IncharBAkhsh = ConvertTOAval(charValue); // فارسی ساز اصلی
                        akharinList += IncharBAkhsh;
                    }
                    else if (j > 0 && j < BakhashaBekhashVal[bakh].Length - 1) // آن حرفی که نیاز به وسط دارد
                    {
                        string VastCharBAkhsh = ConvertTOVasat(charValue);  // فارسی ساز اصلی
                        akharinList += VastCharBAkhsh;
                    }
                    else  // آن حرفی که نیاز به آخر دارد
                    {
                        string AkhCharBAkhsh = ConvertTOEnd(charValue);  // فارسی ساز اصلی
                        akharinList += AkhCharBAkhsh;
                    }
                }
            }

            akharinList += " ";
        }

        return akharinList;
    }


    /// <summary>
    /// Initial form for letters that join on their left side, setting IsChasban true. Anything else
    /// is returned unchanged with IsChasban false. That covers the right-joining letters ا د ذ ر ز
    /// ژ و, Latin letters, digits and punctuation.
    /// </summary>
    public string ConvertTOAval(char s) // این تابع برای تبدیل حرف به  حالت اول
    {
        string DrAval = string.Empty;

        if (s == 'ب') // اگر حرف فعلی ب بود
        {
            DrAval = "ﺑ";
            IsChasban = true;
        }
        else if (s == 'ج') // اگر حرف فعلی ج بود
        {
            DrAval = "ﺟ";
            IsChasban = true;
        }
        else if (s == 'ث') // اگر حرف فعلی ث بود
        {
            DrAval = "ﺛ";
            IsChasban = true;
        }
        else if (s == 'پ') // اگر حرف فعلی پ بود
        {
            DrAval = "ﭘ";
            IsChasban = true;
        }
        else if (s == 'ت') // اگر حرف فعلی ت بود
        {
            DrAval = "ﺗ";
            IsChasban = true;
        }
        else if (s == 'خ') // اگر حرف فعلی خ بود
        {
            DrAval = "ﺧ";
            IsChasban = true;
        }
        else if (s == 'ح') // اگر حرف فعلی ح بود
        {
            DrAval = "ﺣ";
            IsChasban = true;
        }

        else if (s == 'چ') // اگر حرف فعلی چ بود
        {
            DrAval = "ﭼ";
            IsChasban = true;
        }
        else if (s == 'ض') // اگر حرف فعلی ض بود
        {
            DrAval = "ﺿ";
            IsChasban = true;
        }
        else if (s == 'ص') // اگر حرف فعلی ص بود
        {
            DrAval = "ﺻ";
            IsChasban = true;
        }
        else if (s == 'ش') // اگر حرف فعلی ش بود
        {
            DrAval = "ﺷ";
            IsChasban = true;
        }
        else if (s == 'س') // اگر حرف فعلی س بود
        {
            DrAval = "ﺳ";
            IsChasban = true;
        }
        else if (s == 'غ') // اگر حرف فعلی غ بود
        {
            DrAval = "ﻏ";
            IsChasban = true;
        }

        else if (s == 'ع') // اگر حرف فعلی ع بود
        {
            DrAval = "ﻋ";
            IsChasban = true;
        }
        else if (s == 'ظ') // اگر حرف فعلی ظ بود
        {
            DrAval = "ﻇ";
            IsChasban = true;
        }
        else if (s == 'ط') // اگر حرف فعلی ط بود
        {
            DrAval = "ﻃ";
            IsChasban = true;
        }

        else if (s == 'ل') // اگر حرف فعلی ل بود
        {
            DrAval = "ﻟ";
            IsChasban = true;
        }

        else if (s == 'ک') // اگر حرف فعلی ک بود
        {
            DrAval = "ﻛ";
            IsChasban = true;
        }
        else if (s == 'گ') // اگر حرف فعلی گ بود
        {
            DrAval = "ﮔ";
            IsChasban = true;
        }
        else if (s == 'ق') // اگر حرف فعلی ق بود
        {
            DrAval = "ﻗ";
            IsChasban = true;
        }
        else if (s == 'ف') // اگر حرف فعلی ف بود
        {
            DrAval = "ﻓ";
            IsChasban = true;
        }

        else if (s == 'ه') // اگر حرف فعلی ه بود
        {
            DrAval = "ﻫ";
            IsChasban = true;
        }


        else if (s == 'ن') // اگر حرف فعلی ن بود
        {
            DrAval = "ﻧ";
            IsChasban = true;
        }


        else if (s == 'ی') // اگر حرف فعلی ی بود
        {
            DrAval = "ﻳ";
            IsChasban = true;
        }

        else if (s == 'ي') // اگر حرف فعلی ي بود
        {
            DrAval = "ﻳ";
            IsChasban = true;
        }

        else if (s == 'م') // اگر حرف فعلی م بود
        {
            DrAval = "ﻣ";
            IsChasban = true;
        }

        else if (s == 'ئ') // اگر حرف فعلی ئ بود
        {
            DrAval = "ﺋ";
            IsChasban = true;
        }
        else
        {
            DrAval = s.ToString();
            IsChasban = false;
        }


        return DrAval;
    }

    /// <summary>
    /// Medial form. Dual-joining letters after a joining letter keep IsChasban true; after a
    /// non-joining one they fall back to ConvertTOAval. Right-joining letters take their joined
    /// form only after a joining letter, then clear IsChasban so the next letter starts a new
    /// piece.
    /// </summary>
    public string ConvertTOVasat(char s) // این تابع برای تبدیل حرف به  حالت وسط
    {
        string DrVast = string.Empty;

        if (s == 'ا') // اگر حرف فعلی ا بود
        {


            if (IsChasban == false) // اگر متغیر عمومی آن غلط بود
            {
                DrVast = "ﺍ";
                IsChasban = false;
            }
            else
            {
                // After a joining letter, alef gets its joined form from ConvertTOEnd, which also
                // clears IsChasban.
                DrVast = ConvertTOEnd(s);
            }

        }
        else if (s == 'ب') // اگر حرف فعلی ب بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺒ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'پ') // اگر حرف فعلی پ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﭙ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ج') // اگر حرف فعلی ج بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺠ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'چ') // اگر حرف فعلی چ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﭽ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ث') // اگر حرف فعلی ث بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺜ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ت') // اگر حرف فعلی ت بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺘ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }

        }
        else if (s == 'ز') // اگر حرف فعلی ز بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺰ";
            }
            else
            {
                DrVast = "ز";
            }
            IsChasban = false;
        }
        else if (s == 'ر') // اگر حرف فعلی ر بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺮ";
            }
            else
            {
                DrVast = "ر";
            }
            IsChasban = false;
        }
        else if (s == 'ژ') // اگر حرف فعلی ژ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﮋ";
            }
            else
            {
                DrVast = "ژ";
            }
            IsChasban = false;
        }
        else if (s == 'ذ') // اگر حرف فعلی ذ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺬ";
            }
            else
            {
                DrVast = "ذ";
            }
            IsChasban = false;
        }
        else if (s == 'د') // اگر حرف فعلی د بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺪ";
            }
            else
            {
                DrVast = "د";
            }
            IsChasban = false;
        }

        else if (s == 'گ') // اگر حرف فعلی گ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﮕ";
            }
            else
            {
                // Written out instead of calling ConvertTOAval, with the same result; both
                // branches leave IsChasban true.
                DrVast = "ﮔ";
            }
            IsChasban = true;
        }
        else if (s == 'خ') // اگر حرف فعلی خ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺨ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ح') // اگر حرف فعلی ح بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺤ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }

        else if (s == 'ض') // اگر حرف فعلی ض بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻀ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ص') // اگر حرف فعلی ص بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺼ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ش') // اگر حرف فعلی ش بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺸ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }

        else if (s == 'س') // اگر حرف فعلی س بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺴ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'غ') // اگر حرف فعلی غ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻐ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }

        else if (s == 'ع') // اگر حرف فعلی ع بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻌ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ظ') // اگر حرف فعلی ظ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻈ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ط') // اگر حرف فعلی ط بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻄ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ل') // اگر حرف فعلی ل بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻠ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ک') // اگر حرف فعلی ک بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻜ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }

        else if (s == 'ق') // اگر حرف فعلی ق بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻘ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ف') // اگر حرف فعلی ف بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻔ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }

        else if (s == 'ی') // اگر حرف فعلی ی بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻴ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ي') // اگر حرف فعلی ي بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻴ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'و') // اگر حرف فعلی و بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                // و joins only on its right, so even its joined form clears IsChasban.
                DrVast = "ﻮ";
                IsChasban = false;
            }
            else
            {
                // ConvertTOAval has no entry for و, so it comes back unchanged with IsChasban
                // false.
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ه') // اگر حرف فعلی ه بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻬ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ن') // اگر حرف فعلی ن بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻨ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'م') // اگر حرف فعلی م بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﻤ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else if (s == 'ئ') // اگر حرف فعلی ئ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrVast = "ﺌ";
                IsChasban = true;
            }
            else
            {
                DrVast = ConvertTOAval(s);
            }
        }
        else
        {
            // Characters not listed, such as آ, Latin letters and digits, pass through unchanged
            // and break the join.
            DrVast = s.ToString();
            IsChasban = false;
        }


        return DrVast;
    }

    /// <summary>
    /// Final or isolated form: the joined glyph when the previous letter connects, the plain letter
    /// otherwise. IsChasban is always false afterwards, so the next word starts unjoined.
    /// </summary>
    public string ConvertTOEnd(char s) // این تابع برای تبدیل حرف به  حالت آخر
    {
        string DrEnd = string.Empty;

        if (s == 'ا') // اگر حرف فعلی ا بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺎ"; // جسبنده
            }
            else
            {
                DrEnd = "ا"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ب') // اگر حرف فعلی ب بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺐ"; // جسبنده
            }
            else
            {
                DrEnd = "ب"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ج') // اگر حرف فعلی ج بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺞ"; // جسبنده
            }
            else
            {
                DrEnd = "ج"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'چ') // اگر حرف فعلی چ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﭻ"; // جسبنده
            }
            else
            {
                DrEnd = "چ"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ث') // اگر حرف فعلی ث بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺚ"; // جسبنده
            }
            else
            {
                DrEnd = "ث"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ت') // اگر حرف فعلی ت بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺖ"; // جسبنده
            }
            else
            {
                DrEnd = "ت"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'پ') // اگر حرف فعلی پ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﭗ"; // جسبنده
            }
            else
            {
                DrEnd = "پ"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ز') // اگر حرف فعلی ز بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺰ"; // جسبنده
            }
            else
            {
                DrEnd = "ز"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ر') // اگر حرف فعلی ر بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺮ"; // جسبنده
            }
            else
            {
                DrEnd = "ر"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ژ') // اگر حرف فعلی ژ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﮋ"; // جسبنده
            }
            else
            {
                DrEnd = "ژ"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ذ') // اگر حرف فعلی ذ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺬ"; // جسبنده
            }
            else
            {
                DrEnd = "ذ"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'د') // اگر حرف فعلی د بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺪ"; // جسبنده
            }
            else
            {
                DrEnd = "د"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'خ') // اگر حرف فعلی خ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺦ"; // جسبنده
            }
            else
            {
                DrEnd = "خ"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'گ') // اگر حرف فعلی گ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﮓ"; // جسبنده
            }
            else
            {
                DrEnd = "گ"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ح') // اگر حرف فعلی ح بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺢ"; // جسبنده
            }
            else
            {
                DrEnd = "ح"; // سر باز
            }
            IsChasban = false;
        }

        else if (s == 'ض') // اگر حرف فعلی ض بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺾ"; // جسبنده
            }
            else
            {
                DrEnd = "ض"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ص') // اگر حرف فعلی ص بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺺ"; // جسبنده
            }
            else
            {
                DrEnd = "ص"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ش') // اگر حرف فعلی ش بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺶ"; // جسبنده
            }
            else
            {
                DrEnd = "ش"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'س') // اگر حرف فعلی س بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺲ"; // جسبنده
            }
            else
            {
                DrEnd = "س"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'غ') // اگر حرف فعلی غ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻎ"; // جسبنده
            }
            else
            {
                DrEnd = "غ"; // سر باز
            }
            IsChasban = false;
        }

        else if (s == 'ع') // اگر حرف فعلی ع بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻊ"; // جسبنده
            }
            else
            {
                DrEnd = "ع"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ظ') // اگر حرف فعلی ظ بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻆ"; // جسبنده
            }
            else
            {
                DrEnd = "ظ"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ط') // اگر حرف فعلی ط بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻂ"; // جسبنده
            }
            else
            {
                DrEnd = "ط"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ل') // اگر حرف فعلی ل بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻞ"; // جسبنده
            }
            else
            {
                DrEnd = "ل"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ک') // اگر حرف فعلی ک بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻚ"; // جسبنده
            }
            else
            {
                DrEnd = "ک"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ق') // اگر حرف فعلی ق بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻖ"; // جسبنده
            }
            else
            {
                DrEnd = "ق"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ف') // اگر حرف فعلی ف بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻒ"; // جسبنده
            }
            else
            {
                DrEnd = "ف"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ی') // اگر حرف فعلی ی بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻰ"; // جسبنده
            }
            else
            {
                DrEnd = "ی"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ي') // اگر حرف فعلی ي بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻰ"; // جسبنده
            }
            else
            {
                DrEnd = "ی"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'و') // اگر حرف فعلی و بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻮ"; // جسبنده
            }
            else
            {
                DrEnd = "و"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ه') // اگر حرف فعلی ه بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻪ"; // جسبنده
            }
            else
            {
                DrEnd = "ه"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ن') // اگر حرف فعلی ن بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻦ"; // جسبنده
            }
            else
            {
                DrEnd = "ن"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'م') // اگر حرف فعلی م بود
        {
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﻢ"; // جسبنده
            }
            else
            {
                DrEnd = "م"; // سر باز
            }
            IsChasban = false;
        }
        else if (s == 'ئ') // اگر حرف فعلی ئ بود
        { 
            if (IsChasban == true) // اگر متغیر عمومی آن درست بود
            {
                DrEnd = "ﺊ"; // جسبنده
            }
            else
            {
                // Unlike the other letters, the unjoined case returns a presentation-form glyph,
                // not the input character.
                DrEnd = "ﺉ"; // سر باز
            }
            IsChasban = false;
        }
        else
        {
            DrEnd = s.ToString();
            IsChasban = false;
        }


        return DrEnd;
    }

    /// <summary>
    /// Reverses the whole string into visual order, then flips back the parts that must read left
    /// to right. Example: "ab 12 " reverses to " 21 ba", which splits into "", "21" and "ba". The
    /// last two are flipped back, giving " 12 ab ": word order swapped, spelling kept.
    /// </summary>
    public string reverseText(string Matn) // این تابع برای معکوس سازی متن
    {
        // Arabic-Indic digits become ASCII first so int.TryParse and the digit checks below see
        // them. They stay ASCII in the output; other digit sets are left as they are.
        Matn = ChangeNOFaToNoEng(Matn); // تغییر عدد های فارسی به انگلیسی برای تشخیص آن ها
        string revMatn = string.Empty;

        for (int i = Matn.Length - 1; i >= 0; i--) // یک حلقه برای متن معکوس
        {
            revMatn += Matn[i]; // متن را وارونه می کند
        }


        // The input's trailing space becomes a leading space after reversal, which splits into a
        // leading empty part. Joining below adds one space per part, so " ba" comes back as " ab
        // ".
        string[] RevtextSplitted = revMatn.Split(' ');// جدا سازی از تی به تی پشت سر هم مغود

        int number;

        for (int dd = 0; dd < RevtextSplitted.Length; dd++) // یک حلقه برای هر بخش
        {
            // Numbers too long for int fail TryParse, but the digit test in the next branch
            // catches them, so they are reversed back all the same.
            if (int.TryParse(RevtextSplitted[dd].ToLower(), out number)) // اگر عدد بود یا حروف انگلیسی بود در آن جهت معکوس آن بخش را قرار دهید
            {
                string txt = string.Empty;

                for (int l = RevtextSplitted[dd].Length - 1; l >= 0; l--)
                {
                    txt += RevtextSplitted[dd][l];
                }

                RevtextSplitted[dd] = txt;

            }
            else if (RevtextSplitted[dd].ToLower().Contains("a") || RevtextSplitted[dd].ToLower().Contains("b") || RevtextSplitted[dd].ToLower().Contains("c") || RevtextSplitted[dd].ToLower().Contains("d") || RevtextSplitted[dd].ToLower().Contains("e") || RevtextSplitted[dd].ToLower().Contains("f") || RevtextSplitted[dd].ToLower().Contains("g") || RevtextSplitted[dd].ToLower().Contains("h") || RevtextSplitted[dd].ToLower().Contains("i") || RevtextSplitted[dd].ToLower().Contains("j") || RevtextSplitted[dd].ToLower().Contains("k") || RevtextSplitted[dd].ToLower().Contains("l") || RevtextSplitted[dd].ToLower().Contains("m") || RevtextSplitted[dd].ToLower().Contains("n") || RevtextSplitted[dd].ToLower().Contains("o") || RevtextSplitted[dd].ToLower().Contains("p") || RevtextSplitted[dd].ToLower().Contains("q") || RevtextSplitted[dd].ToLower().Contains("r") || RevtextSplitted[dd].ToLower().Contains("s") || RevtextSplitted[dd].ToLower().Contains("t") || RevtextSplitted[dd].ToLower().Contains("u") || RevtextSplitted[dd].ToLower().Contains("v") || RevtextSplitted[dd].ToLower().Contains("w") || RevtextSplitted[dd].ToLower().Contains("x") || RevtextSplitted[dd].ToLower().Contains("y") || RevtextSplitted[dd].ToLower().Contains("z") || RevtextSplitted[dd].ToLower().Contains("0") || RevtextSplitted[dd].ToLower().Contains("1") || RevtextSplitted[dd].ToLower().Contains("2") || RevtextSplitted[dd].ToLower().Contains("3") || RevtextSplitted[dd].ToLower().Contains("4") || RevtextSplitted[dd].ToLower().Contains("5") || RevtextSplitted[dd].ToLower().Contains("6") || RevtextSplitted[dd].ToLower().Contains("7") || RevtextSplitted[dd].ToLower().Contains("8") || RevtextSplitted[dd].ToLower().Contains("9"))
            {
                // Any part containing an ASCII letter or digit is flipped back as a whole, so
                // Persian letters in a mixed part regain their logical order as well.
                string txt = string.Empty;

                for (int l = RevtextSplitted[dd].Length - 1; l >= 0; l--)
                {
                    txt += RevtextSplitted[dd][l];
                }

                RevtextSplitted[dd] = txt;
            }
            else if (RevtextSplitted[dd].Trim() == ")")
            {
                // Brackets and guillemets are mirrored, because reversal moved each one to the
                // opposite side of its contents. The padding in MakeMePersian ensures they arrive
                // as parts of their own.
                RevtextSplitted[dd] = "(";
            }
            else if (RevtextSplitted[dd].Trim() == "(")
            {
                RevtextSplitted[dd] = ")";
            }
            else if (RevtextSplitted[dd].Trim() == "«")
            {
                RevtextSplitted[dd] = "»";
            }
            else if (RevtextSplitted[dd].Trim() == "»")
            {
                RevtextSplitted[dd] = "«";
            }
        }

        revMatn = string.Empty;

        for (int X = 0; X < RevtextSplitted.Length; X++)
        {
            // Every part gets a trailing space, including the last one and any empty ones.
            revMatn += RevtextSplitted[X] + " ";
        }

        return revMatn;

    }

    /// <summary>
    /// Maps the ten Arabic-Indic digits to ASCII one at a time; every other character is left as it
    /// is.
    /// </summary>
    public string ChangeNOFaToNoEng(string matn)
    {
        string newMatn = matn;

        newMatn = newMatn.Replace('١', '1'); // یک را به انگلیسی تغییر می دهد

        newMatn = newMatn.Replace('٢', '2'); // دو را به انگلیسی تغییر می دهد

        newMatn = newMatn.Replace('٣', '3'); // سه را به انگلیسی تغییر می دهد

        newMatn = newMatn.Replace('٤', '4'); // چهار را به انگلیسی تغییر می دهد

        newMatn = newMatn.Replace('٥', '5'); // 5 را به انگلیسی تغییر می دهد

        newMatn = newMatn.Replace('٦', '6'); // 6 را به انگلیسی تغییر می دهد

        newMatn = newMatn.Replace('٧', '7'); // 7 را به انگلیسی تغییر می دهد

        newMatn = newMatn.Replace('٨', '8'); // 8 را به انگلیسی تغییر می دهد

        newMatn = newMatn.Replace('٩', '9'); // 9 را به انگلیسی تغییر می دهد

        newMatn = newMatn.Replace('٠', '0'); // 0 را به انگلیسی تغییر می دهد

        return newMatn;
    }

    /// <summary>
    /// Inverse of ChangeNOFaToNoEng, turning ASCII digits into Arabic-Indic ones.
    /// </summary>
    public string ChangeNOEngToNoFA(string matn)
    {
        string newMatn = matn;

        newMatn = newMatn.Replace('1', '١'); // یک را به فارسی تغییر می دهد

        newMatn = newMatn.Replace('2', '٢'); // دو را به فارسی تغییر می دهد

        newMatn = newMatn.Replace('3', '٣'); // سه را به فارسی تغییر می دهد

        newMatn = newMatn.Replace('4', '٤'); // چهار را به فارسی تغییر می دهد

        newMatn = newMatn.Replace('5', '٥'); // 5 را به فارسی تغییر می دهد

        newMatn = newMatn.Replace('6', '٦'); // 6 را به فارسی تغییر می دهد

        newMatn = newMatn.Replace('7', '٧'); // 7 را به فارسی تغییر می دهد

        newMatn = newMatn.Replace('8', '٨'); // 8 را به فارسی تغییر می دهد

        newMatn = newMatn.Replace('9', '٩'); // 9 را به فارسی تغییر می دهد

        newMatn = newMatn.Replace('0', '٠'); // 0 را به فارسی تغییر می دهد

        return newMatn;
    }


}
