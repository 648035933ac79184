// Stand-in for Xamarin.Forms.GoogleMaps: the pins and lines put on a map. They are kept as data;
// the text device does not draw them.
using System.Collections.Generic;

namespace Xamarin.Forms.GoogleMaps
{
    public class Pin
    {
        public string Label { get; set; }
        public Position Position { get; set; }
        public object Tag { get; set; }
    }

    public class Polyline
    {
        public IList<Position> Positions { get; } = new List<Position>();
        public Color StrokeColor { get; set; }
        public float StrokeWidth { get; set; }
        public bool Clickable { get; set; }
        public int ZIndex { get; set; }
    }
}
