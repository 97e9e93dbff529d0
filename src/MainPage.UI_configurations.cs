/*
 * Pushes scale-mode flags and the current reference frequency _A_ into Background, paints groups
 * of question-button and fretboard shapes in one colour, and colours the ten wheel segments for a
 * chosen root. Notify takes the root colour from WheelRootAB at the root's position. It takes each
 * other degree from its lookup (WheelSecond through WheelTenth) at index2 plus an offset that
 * depends on the root name and on ab, and several roots share the same set of offsets. The
 * frequency setters copy _A_ at call time, so a later change to _A_ reaches Background only when
 * one of them runs again.
 */
using System;
using System.Reflection.Emit;
using System.Security.Cryptography;
using Color = Microsoft.Maui.Graphics.Color;
namespace DorveMex;
public partial class MainPage : ContentPage
{
    /// <summary>
    /// Turns on vocalmodeb, copies the current _A_ into hzB and sets Background.start.
    /// </summary>
    public void CambiarEscalaDoMayor()
    {
        Background.vocalmodeb = true;
        Background.hzB = _A_;
        Background.start = true;
    }

    /// <summary>
    /// Turns vocalmoded off and copies _A_ into hzD, the same field CambiarEscalaDos17 writes;
    /// whichever runs last decides hzD.
    /// </summary>
    public void CambiarEscalaDo17()
    {
        Background.vocalmoded = false;
        Background.hzD = _A_;
    }

    /// <summary>
    /// vocalmodev and hzV are shared with CambiarEscalaDo7M and CambiarEscalaDos. Of the three,
    /// only this method also enables or disables VolumeSlider to match on.
    /// </summary>
    public void CambiarEscalaDoSost(Boolean on)
    {
        Background.vocalmodev = on;
        Background.hzV = _A_;
        VolumeSlider.IsEnabled = on;

    }

    /// <summary>
    /// Same effect on Background as CambiarEscalaDos; whichever of the three setters runs last
    /// decides vocalmodev.
    /// </summary>
    public void CambiarEscalaDo7M(Boolean on)
    {
        Background.vocalmodev = on;
        Background.hzV = _A_;
    }

    public void CambiarEscalaDos(Boolean on)
    {
        Background.vocalmodev = on;
        Background.hzV = _A_;
    }

    /// <summary>
    /// Writes vocalmodeD, which is a separate field from the lower-case vocalmoded that
    /// CambiarEscalaDo17 sets.
    /// </summary>
    public void CambiarEscalaDos17(Boolean on)
    { 
        Background.vocalmodeD = on;
        Background.hzD = _A_; 
    }
    /// <summary>
    /// Paints all twelve QbuttonRow shapes in the same colour; the callers shown pass either 0, 0,
    /// 0 or 255, 0, 0.
    /// </summary>
    public void ClearBackground_UI(double _color1, double _color2, double _color3)
    {
        QbuttonRow_1.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_2.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_3.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_4.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_5.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_6.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_7.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_8.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_9.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_10.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_11.Color = Color.FromRgb(_color1, _color2, _color3);
        QbuttonRow_12.Color = Color.FromRgb(_color1, _color2, _color3);
    }

    /// <summary>
    /// Paints the thirteen fretboard row shapes, from the zero row to the twelfth, in one colour.
    /// </summary>
    public void FretBoardBackground_UI(double _color1, double _color2, double _color3)
    {
        ColorFretBoardzeroRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardfirstRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardsecondRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardthirdRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardfourthRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardfifthRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardsixthRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardseventhRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardeigthRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardninethRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardtenthRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardeleventhRow.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardtwelfthRow.Color = Color.FromRgb(_color1, _color2, _color3);
    }

    /// <summary>
    /// Colours the fourteen shapes of fretboard row 1 with the first three components, and the same
    /// fourteen shapes in each of rows 2 to 6 with the last three, seventy shapes in all. Passing
    /// two different triples therefore sets row 1 apart from the other five rows.
    /// </summary>
    public void FretBoardBlend(double _color1, double _color2, double _color3,
        double _color4, double _color5, double _color6)
    {
        ColorFretBoardRow1A.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1AA.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1B.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1IB.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1II.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1III.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1V.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1VI.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1VII.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1VIII.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1IX.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1X.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1XI.Color = Color.FromRgb(_color1, _color2, _color3);
        ColorFretBoardRow1XII.Color = Color.FromRgb(_color1, _color2, _color3);

        // Rows 2 to 6 all share the second colour.
        ColorFretBoardRow2A.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2AA.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2B.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2IB.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2II.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2III.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2V.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2VI.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2VII.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2VIII.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2IX.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2X.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2XI.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow2XII.Color = Color.FromRgb(_color4, _color5, _color6);

        ColorFretBoardRow3A.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3AA.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3B.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3IB.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3II.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3III.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3V.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3VI.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3VII.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3VIII.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3IX.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3X.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3XI.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow3XII.Color = Color.FromRgb(_color4, _color5, _color6);

        ColorFretBoardRow4A.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4AA.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4B.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4IB.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4II.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4III.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4V.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4VI.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4VII.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4VIII.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4IX.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4X.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4XI.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow4XII.Color = Color.FromRgb(_color4, _color5, _color6);


        ColorFretBoardRow5A.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5AA.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5B.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5IB.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5II.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5III.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5V.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5VI.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5VII.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5VIII.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5IX.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5X.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5XI.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow5XII.Color = Color.FromRgb(_color4, _color5, _color6);


        ColorFretBoardRow6A.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6AA.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6B.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6IB.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6II.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6III.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6V.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6VI.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6VII.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6VIII.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6IX.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6X.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6XI.Color = Color.FromRgb(_color4, _color5, _color6);
        ColorFretBoardRow6XII.Color = Color.FromRgb(_color4, _color5, _color6);

    }

    /// <summary>
    /// Colours the wheel for a root. For INIT, the root colour comes from WheelRootAB at the root's
    /// position (DO 0, DOs 1, RE 2, MI♭ 3, FA 4, FAs 5, SOL 6, SOLs 7, LA 8, SI♭ 9, SI 10), and
    /// each other degree comes from its lookup at index2 plus an offset. INIT_ROOT_COLOR sets only
    /// the root, other rodar values change nothing, and root names outside these eleven leave the
    /// wheel as it was. The largest offsets read are +4 for the second, +2 third, +3 fourth, +5
    /// fifth and sixth, +7 seventh, +8 eighth, +6 ninth and +3 tenth, so each lookup needs entries
    /// at least that far past index2.
    /// </summary>
    void Notify(REFRESH_Color_Wheel rodar, string color_root, Boolean ab, int index2)
    {
        switch (rodar)
        {
            case REFRESH_Color_Wheel.INIT:
                {
                    switch (color_root)
                    {
                        // DO with ab uses the offsets 0, 0, 1, 1, 2, 6, 3, 0, 0 for the second to
                        // the tenth. The same set serves DOs without ab, RE, MI♭, FAs and SOLs
                        // without ab, and SI♭ and SI with ab. With index2 = 0, the seventh reads
                        // position 6 and the eighth reads position 3.
                        case "DO":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[0];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];
                                }
                                else
                                {
                                    // DO without ab uses the offsets 4, 0, 1, 5, 2, 0, 3, 0, 1.
                                    // The same set serves DOs and SOLs with ab, and SOL, SI♭ and
                                    // SI without ab.
                                    WheelRoot.BackgroundColor = WheelRootAB[0];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 4];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 5];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2 + 1];
                                }
                                break;
                            }
                        case "DOs":
                            {
                                // DOs swaps DO's two offset sets: the 4, 0, 1, 5 set with ab and
                                // the 0, 0, 1, 1 set without.
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[1];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 4];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 5];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2 + 1];
                                }
                                else
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[1];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];
                                }
                                break;
                            }
                        case "RE":
                            {
                                // RE uses the same offsets with and without ab, so ab changes
                                // nothing for it; the same holds for MI♭.
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[2];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];
                                }
                                else
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[2];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];
                                }
                                break;
                            }
                        case "MI♭":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[3];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];
                                }
                                else
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[3];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];
                                }
                                break;
                            }
                        case "FA":
                            {
                                if (ab)
                                {
                                    // FA with ab shifts every degree, using the offsets 1, 1, 3,
                                    // 4, 5, 7, 4, 6, 1.
                                    WheelRoot.BackgroundColor = WheelRootAB[4];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 1];
                                    WheelThird.BackgroundColor = WheelThird[index2 + 1];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 3];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 4];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 5];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 7];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 4];
                                    WheelNinth.BackgroundColor = WheelNinth[index2 + 6];
                                    WheelTenth.BackgroundColor = WheelTenth[index2 + 1];
                                }
                                else
                                {

                                    // FA without ab uses the 0, 0, 1, 1 set except for the fifth,
                                    // which is read at +2 rather than +1.
                                    WheelRoot.BackgroundColor = WheelRootAB[4];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 2];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];

                                }
                                break;
                            }
                        case "FAs":
                            {
                                if (ab)
                                {
                                    // FAs with ab reads the eighth at index2 + 8, the largest
                                    // offset in Notify, and the ninth at +2.
                                    WheelRoot.BackgroundColor = WheelRootAB[5];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 4];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 8];
                                    WheelNinth.BackgroundColor = WheelNinth[index2 + 2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[5];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];

                                }
                                break;
                            }
                        case "SOL":
                            {
                                if (ab)
                                {
                                    // SOL with ab uses the offsets 1, 1, 3, 3, 5, 7, 4, 5, 1,
                                    // close to FA's but with the fifth at +3 and the ninth at +5.
                                    WheelRoot.BackgroundColor = WheelRootAB[6];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 1];
                                    WheelThird.BackgroundColor = WheelThird[index2 + 1];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 3];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 3];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 5];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 7];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 4];
                                    WheelNinth.BackgroundColor = WheelNinth[index2 + 5];
                                    WheelTenth.BackgroundColor = WheelTenth[index2 + 1];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[6];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 4];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 5];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2 + 1];

                                }
                                break;
                            }
                        case "SOLs":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[7];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 4];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 5];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2 + 1];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[7];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];

                                }
                                break;
                            }
                        case "LA":
                            {
                                if (ab)
                                {
                                    // LA with ab uses the offsets 2, 2, 0, 0, 3, 5, 2, 6, 3.
                                    WheelRoot.BackgroundColor = WheelRootAB[8];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 2];
                                    WheelThird.BackgroundColor = WheelThird[index2 + 2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2];
                                    WheelFifth.BackgroundColor = WheelFifth[index2];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 3];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 5];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 2];
                                    WheelNinth.BackgroundColor = WheelNinth[index2 + 6];
                                    WheelTenth.BackgroundColor = WheelTenth[index2 + 3];
                                }
                                else
                                {

                                    // LA without ab uses the 0, 0, 1, 1 set but reads the second
                                    // at +4 and the fifth at +2.
                                    WheelRoot.BackgroundColor = WheelRootAB[8];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 4];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 2];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];

                                }
                                break;
                            }
                        case "SI♭":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[9];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[9];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 4];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 5];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2 + 1];
                                }
                                break;
                            }
                        case "SI":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[10];
                                    WheelSecond.BackgroundColor = WheelSecond[index2];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 1];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2 + 6];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[10];
                                    WheelSecond.BackgroundColor = WheelSecond[index2 + 4];
                                    WheelThird.BackgroundColor = WheelThird[index2];
                                    WheelFourth.BackgroundColor = WheelFourth[index2 + 1];
                                    WheelFifth.BackgroundColor = WheelFifth[index2 + 5];
                                    WheelSixth.BackgroundColor = WheelSixth[index2 + 2];
                                    WheelSeventh.BackgroundColor = WheelSeventh[index2];
                                    WheelEight.BackgroundColor = WheelEighth[index2 + 3];
                                    WheelNinth.BackgroundColor = WheelNinth[index2];
                                    WheelTenth.BackgroundColor = WheelTenth[index2 + 1];
                                }
                                break;
                            }
                        // An unknown root repaints nothing, even though rodar was INIT.
                        default:
                            {
                                break;
                            }
                    }
                }
                // The INIT case returns here, so it never reaches the root-only case.
                return;
            // Only the root is recoloured; both branches pick the same entry, so ab makes no
            // difference here.
            case REFRESH_Color_Wheel.INIT_ROOT_COLOR:
                {
                    switch (color_root)
                    {
                        case "DO":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[0];
                                }
                                else
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[0];
                                }
                                break;
                            }
                        case "DOs":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[1];
                                }
                                else
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[1];
                                }
                                break;
                            }
                        case "RE":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[2];
                                }
                                else
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[2];
                                }
                                break;
                            }
                        case "MI♭":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[3];
                                }
                                else
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[3];
                                }
                                break;
                            }
                        case "FA":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[4];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[4];

                                }
                                break;
                            }
                        case "FAs":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[5];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[5];

                                }
                                break;
                            }
                        case "SOL":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[6];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[6];

                                }
                                break;
                            }
                        case "SOLs":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[7];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[7];

                                }
                                break;
                            }
                        case "LA":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[8];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[8];

                                }
                                break;
                            }
                        case "SI♭":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[9];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[9];
                                }
                                break;
                            }
                        case "SI":
                            {
                                if (ab)
                                {
                                    WheelRoot.BackgroundColor = WheelRootAB[10];
                                }
                                else
                                {

                                    WheelRoot.BackgroundColor = WheelRootAB[10];
                                }
                                break;
                            }
                        // An unknown root leaves the root colour as it was.
                        default:
                            {
                                break;
                            }
                    }
                }
                return;
            // Any other rodar value is ignored.
            default:
                {
                    break;
                }
        }
        return;
    }
}
