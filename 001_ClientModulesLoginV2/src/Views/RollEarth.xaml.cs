/*
 * Spins a globe through an IsStart property that begins or pauses the control's story storyboard,
 * and supplies a sphere mesh generator. The generator lays out a latitude–longitude grid of
 * vertices from Slices, Stacks, Radius and Center. It then stitches neighbouring rows into
 * triangles, producing a fresh MeshGeometry3D on each read of Geometry.
 */
using Client.Common;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;

namespace Client.Modules.LoginV2.Views
{
    /// <summary>
    /// RollEarth.xaml 的交互逻辑
    /// </summary>
    public partial class RollEarth : UserControl
    {
        public RollEarth()
        {
            InitializeComponent();
        }

        /// <summary>
        /// As in NormalLogin, the callback fires only on change; true starts story from its
        /// beginning each time, and false pauses it.
        /// </summary>
        public static readonly DependencyProperty IsStartProperty =
            DependencyProperty.Register("IsStart",
                typeof(bool), typeof(RollEarth),
                new PropertyMetadata(false, (S,E) =>
                {
                    if (S is RollEarth rn)
                    {
                        if (E.NewValue is bool Start)
                        {
                            if (Start)
                            {
                                Storyboard story = rn.Resources["story"] as Storyboard;
                                story.Begin();
                            }
                            else
                            {
                                Storyboard story = rn.Resources["story"] as Storyboard;
                                story.Pause();
                            }
                        }
                    }
                }));

        public bool IsStart
        {
            get
            {
                return (bool)GetValue(IsStartProperty);
            }
            set
            {
                SetValue(IsStartProperty, value);
            }
        }
    }

    public class SphereMeshGenerator
    {

        private Point3D center;
        public int Slices
        {
            get { return slices; }
            set { slices = value; }
        }
        public int Stacks
        {
            get { return stacks; }
            set { stacks = value; }
        }
        public Point3D Center
        {
            get { return center; }
            set { center = value; }
        }
        public double Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        /// <summary>
        /// Each get builds a new mesh. The defaults of 64 slices and 32 stacks give 65 × 33 = 2145
        /// vertices and 2 × 64 × 32 − 2 × 64 = 3968 triangles.
        /// </summary>
        public MeshGeometry3D Geometry
        {
            get
            {
                MeshGeometry3D mesh = new MeshGeometry3D();
                // Rows run from the north pole, where latitude is π/2 and y equals Radius, down to
                // the south pole. Each row has Slices + 1 vertices, with the first and last at the
                // same position, so texture u runs from 0 to 1.
                for (int stackNumber = 0; stackNumber <= Stacks; stackNumber++)
                {
                    var latitude = (Math.PI / 2) - stackNumber * Math.PI / Stacks;
                    var y = Radius * Math.Sin(latitude);
                    // Ring radius for this latitude; it is zero at the poles. Zero Slices or
                    // Stacks yields NaN coordinates rather than an exception, because these
                    // divisions are done in double.
                    var scale = -Radius * Math.Cos(latitude);
                    for (var sliceNumber = 0; sliceNumber <= Slices; sliceNumber++)
                    {
                        var longitude = sliceNumber * 2 * Math.PI / Slices;
                        var x = scale * Math.Sin(longitude);
                        var z = scale * Math.Cos(longitude);
                        var vector3d = new Vector3D(x, y, z);
                        // The normal is the offset from the centre, so its length is Radius rather
                        // than one; Center is added only to the position.
                        mesh.Normals.Add(vector3d);
                        mesh.Positions.Add(vector3d + Center);
                        mesh.TextureCoordinates.Add(new Point((double)sliceNumber / Slices, (double)stackNumber / Stacks));
                    }
                }
                for (var stackNumber = 0; stackNumber < Stacks; stackNumber++)
                {
                    var topRow = stackNumber * (Slices + 1);
                    var bottomRow = (stackNumber + 1) * (Slices + 1);
                    for (var i = 0; i < Slices; i++)
                    {
                        // The top edge of the first row is the pole, so its upper triangle is
                        // skipped, and the last row skips its lower one. Example with Slices 4 and
                        // Stacks 2: row 0 adds only (1, 5, 6)-style triangles, row 1 only (5, 10,
                        // 6)-style ones, giving 8 in total.
                        if (stackNumber != 0)
                        {
                            mesh.TriangleIndices.Add(topRow + i);
                            mesh.TriangleIndices.Add(bottomRow + i);
                            mesh.TriangleIndices.Add(topRow + i + 1);
                        }
                        if (stackNumber != Stacks - 1)
                        {
                            mesh.TriangleIndices.Add(topRow + i + 1);
                            mesh.TriangleIndices.Add(bottomRow + i);
                            mesh.TriangleIndices.Add(bottomRow + i + 1);
                        }
                    }
                }
                return mesh;
            }
        }
        /// <summary>
        /// Slices1 and Slices2 read and write the same slices field as Slices.
        /// </summary>
        public int Slices1
        {
            get
            {
                return Slices2;
            }

            set
            {
                Slices2 = value;
            }
        }

        public int Slices2
        {
            get
            {
                return slices;
            }

            set
            {
                slices = value;
            }
        }

        private int slices = 64;
        private int stacks = 32;
        private double radius = 1;
    }
}
