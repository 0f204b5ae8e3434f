// Stand-in for the CAD system's plug-in API (Mrx.Plugin, Point): draws nothing, numbers the objects it creates, prints each call.
using System;

public struct Point
{
    public double X, Y, Z;

    public Point(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public override string ToString()
    {
        return FormattableString.Invariant($"({X:0.###}, {Y:0.###}, {Z:0.###})");
    }
}

namespace Mrx.Plugin
{
    public static class CCreateObject
    {
        static ulong lastId;

        internal static ulong Print(ulong id, string call)
        {
            Console.WriteLine($"{id}: {call}");
            return id;
        }

        static unsafe string Join<T>(ref T first, int count) where T : unmanaged
        {
            var items = new string[count];
            fixed (T* p = &first)
                for (int i = 0; i < count; i++)
                    items[i] = p[i].ToString();
            return string.Join(" ", items);
        }

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            return Print(++lastId, $"CreatePline closed={closed} {Join(ref first, count)}");
        }

        public static ulong LoftSolid(ref ulong firstId, int count)
        {
            return Print(++lastId, $"LoftSolid {Join(ref firstId, count)}");
        }

        public static void ObjectDelete(ulong id)
        {
            Print(id, "ObjectDelete");
        }

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            Print(id, FormattableString.Invariant($"ObjectTransform_Z {angle:0.###}"));
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            Print(id, $"ObjectMove {from} {to}");
        }
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value)
        {
            CCreateObject.Print(id, $"AddXData {key}={value}");
        }

        public static void SetObjectColor(ulong id, byte r, byte g, byte b)
        {
            CCreateObject.Print(id, $"SetObjectColor {r} {g} {b}");
        }
    }
}
