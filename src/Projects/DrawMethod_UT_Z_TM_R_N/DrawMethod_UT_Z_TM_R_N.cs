/*
 * Supplies the drawing routine for pipe code UT_Z_TM_R_N. The returned action reads dimensions
 * from the numeric dictionary, builds two closed rectangular sections, lofts them into a solid and
 * then deletes the sections. The solid is rotated about Z, moved from the origin to (x, y, z),
 * tagged with every string and numeric parameter as XData, and coloured from the color string.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DrawMethod_UT_Z_TM_R_N
{
    public class DrawMethod_UT_Z_TM_R_N : IDrawMethod
    {
        public (string[] pipeCodes, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> action) DrawMethod()
        {
            return
                (
                    new string[1] { "UT_Z_TM_R_N" },
                    (s, d, tempIds) =>
                    {
                        double TMH1 = d["TMH1"];
                        double TML1 = d["TML1"];
                        double TML2 = d["TML2"];
                        double TMW1 = d["TMW1"];
                        double TMW2 = d["TMW2"];
                        double W = d["W"];
                        double H2 = 5;
                        // P and a arrive in degrees, and the trig calls below need radians. Every
                        // key read from d must be present, or the indexer throws.
                        double P = d["P"] * Math.PI / 180;
                        double a = d["a"] * Math.PI / 180;
                        // Dividing by cos(|90°−a|) stretches widths for a skew, and at a = 90°
                        // that factor is 1. For example, W=10, TMW1=2, P=45° and a=90° give H3 = 5
                        // + 8·1 = 13.
                        double H3 = H2 + (W / Math.Cos(Math.Abs(Math.PI / 2 - a)) - TMW1 / Math.Cos(Math.Abs(Math.PI / 2 - a))) * Math.Tan(P);
                        double TMW = TMW1 + TMW2;
                        // This reduces to H3 − TMW2/cos·tan(P). With TMW2=3 in the example, H1 =
                        // 10.
                        double H1 = H3 - (TMW / Math.Cos(Math.Abs(Math.PI / 2 - a)) - TMW1 / Math.Cos(Math.Abs(Math.PI / 2 - a))) * Math.Tan(P);
                        double DTML1 = TML1 / Math.Cos(Math.Abs(Math.PI / 2 - a));
                        double DTML2 = TML2 / Math.Cos(Math.Abs(Math.PI / 2 - a));
                        // Y shift of each section along the skew, which is zero when a = 90°.
                        double DTMW1 = TMW1 * Math.Tan(Math.Abs(Math.PI / 2 - a));
                        double DTMW = TMW * Math.Tan(Math.Abs(Math.PI / 2 - a));

                        double x = d["x"];
                        double y = d["y"];
                        double z = d["z"];
                        double angle = d["北偏角"];
                        #region
                        // The outer section lies in plane x = −TMW, with its top at H1−H2 and a
                        // height of TMH1. The inner section at x = −TMW1 sits H3−H1 higher, which
                        // forms the slope.
                        Point[] pts1 = new Point[]
                        {
                            new Point(-TMW, -DTMW + DTML2, H1 - H2), new Point(-TMW, -DTMW - DTML1, H1 - H2), new Point(-TMW, -DTMW - DTML1, H1 - H2 - TMH1), new Point(-TMW, -DTMW + DTML2, H1 - H2 - TMH1)
                        };
                        Point[] pts2 = new Point[]
                        {
                            new Point(-TMW1, -DTMW1 + DTML2, H3 - H2), new Point(-TMW1, -DTMW1 - DTML1, H3 - H2), new Point(-TMW1, -DTMW1 - DTML1, H3 - H2 - TMH1), new Point(-TMW1, -DTMW1 + DTML2, H3 - H2 - TMH1),
                        };
                        ulong pl1 = CCreateObject.CreatePline(ref pts1[0], pts1.Length, true),
                            pl2 = CCreateObject.CreatePline(ref pts2[0], pts2.Length, true);
                        ulong[] pls = new ulong[2]
                        {
                            pl1,pl2
                        };
                        // The loft joins the closed polylines in array order, so they are deleted
                        // only after the solid exists.
                        ulong solidId = CCreateObject.LoftSolid(ref pls[0], pls.Length);
                        CCreateObject.ObjectDelete(pl1);
                        CCreateObject.ObjectDelete(pl2);
                        // The rotation comes before the move so the solid turns about the origin.
                        CCreateObject.ObjectTransform_Z(solidId, angle);
                        CCreateObject.ObjectMove(solidId, new Point(), new Point(x, y, z));
                        foreach (var item in s)
                            Tools.AddXData(solidId, item.Key, item.Value);
                        foreach (var item in d)
                            Tools.AddXData(solidId, item.Key, $"{item.Value}");
                        // The color string may be a colour name or #RRGGBB text, and a missing
                        // color key throws.
                        var cv = new System.Web.UI.WebControls.WebColorConverter();
                        Color color =(Color)cv.ConvertFromString(s["color"]);
                        Tools.SetObjectColor(solidId, color.R, color.G, color.B);
                        #endregion
                    }
                );
        }
    }
}
