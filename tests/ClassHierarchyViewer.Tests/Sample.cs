/*
 * Declares a Shape, Polygon, Rectangle, Square chain under IShape, one type of each kind, and
 * members and nested types spread over the access levels, so every image key and hierarchy case
 * has an example.
 */
using System;

// The types the tests look at: the tests load this assembly itself into the viewer.
namespace ClassHierarchyViewer.Tests.Sample
{
    public interface IShape { double Area { get; } }

    public class Shape : IShape
    {
        public const int Max = 8;
        internal int Sides;
        private string name;
        protected readonly long Id;

        public Shape() { }
        protected Shape(int sides) { Sides = sides; name = "shape"; }

        public double Area { get { return Sides; } }
        public int Size { get; private set; }
        /// <summary>
        /// Declared protected internal; the viewer keys it as protected.
        /// </summary>
        protected internal event EventHandler Changed;
        private void Draw(int times) { }
    }

    public class Polygon : Shape { }
    public class Rectangle : Polygon { }
    public class Square : Rectangle { }
    public struct Point { public int X; }
    public enum Color { Red }
    public delegate void Handler();
    internal class Hidden { }

    public class Outer
    {
        public class Inner { }
        protected class Guarded { }
        private struct Secret { }
    }
}
