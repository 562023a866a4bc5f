/*
 * Builds WPF animation pieces: it finds or attaches transforms on an element's RenderTransform,
 * makes key frames and Width or ScaleX storyboards, and computes path geometries for moving an
 * element. The path builders share the static point Tmp as a running end point. Each new path
 * starts at the end of the last one and moves Tmp to its own end, so successive moves chain.
 * CaculatePathAni and CaculatePathAniPoint put a fresh name scope on the element, register its
 * fifth transform-group child as "matrix", and return a storyboard that targets it by name.
 * Several builders read CacheService.Current.IsZero to stop looping storyboards or shorten Width
 * animations.
 */
using Client.Common;
using Client.Service.StaticService;
using Lib.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;




namespace Client.Controls.AnimationHelper
{
    /// <summary>
    /// Holds mostly static factories and path calculators; BuildTranslateTransform,
    /// BuildDouleKeyFrames and BuildKeyFrame are instance methods and need an instance.
    /// </summary>
    public class AnimationHelper
    {
        /// <summary>
        /// Running end point of the last path built by GetBtnAniPath, GetBtnAniLinePath or
        /// GetBtnAniLinePathPoint; it starts at (0,0) and is shared by all elements and calls.
        /// </summary>
        private static Point Tmp;
        /// <summary>
        /// Element handed to the last CaculatePathAniPoint call, whose screen position and size are
        /// measured there.
        /// </summary>
        private static FrameworkElement currentelement;
        /// <summary>
        /// When non-null and equal in all four fields to the element's current snapshot,
        /// CaculatePathAniPoint returns null instead of a storyboard.
        /// </summary>
        public static PointCls rec;  //如果坐标发生变化,进行转换动画.
        /// <summary>
        /// Snapshot of an element's screen position and actual size; comparisons use exact double
        /// equality.
        /// </summary>
        public class PointCls
        {
            public double X { get; set; }
            public double Y { get; set; }
            public double W { get; set; }
            public double H { get; set; }
        }
        /// <summary>
        /// Returns a T attached to the element, reusing one when possible. A null element gives
        /// null. A missing or Identity transform is replaced by a new T. In a TransformGroup, the
        /// first child of type T is returned, or a new T is appended. A lone transform of type T is
        /// returned as is. Any other lone transform gives null and the element is left unchanged,
        /// e.g. T = ScaleTransform on an element holding a RotateTransform.
        /// </summary>
        public static T BuildTransfom<T>(UIElement element)
           where T : Transform, new()
        {
            if (element == null)
            {
                return null;
            }

            // Transform.Identity is the WPF default value of RenderTransform, so this reference
            // check finds elements with no transform of their own set yet.
            if (element.RenderTransform == null || element.RenderTransform == Transform.Identity)
            {
                element.RenderTransform = new T();
                return element.RenderTransform as T;
            }

            TransformGroup transGroup = element.RenderTransform as TransformGroup;
            if (transGroup != null)
            {
                // Returning the existing child keeps repeated calls from stacking several
                // transforms of the same type in the group.
                if (transGroup.Children.Any(yk => yk is T))
                {
                    return transGroup.Children.First(yk => yk is T) as T;
                }
                var value = new T();
                transGroup.Children.Add(value);
                return value;
            }

            // Reached only when the transform is a single non-group transform.
            var transform = element.RenderTransform as T;
            if (transform != null)
            {
                return transform;
            }

            return null;
        }

        /// <summary>
        /// Builds the Storyboard property-path text for ScaleX or ScaleY. For a group whose T is
        /// ScaleTransform, the path indexes the first ScaleTransform child. For example, children
        /// [TranslateTransform, ScaleTransform] with ScaleY give
        /// "(UIElement.RenderTransform).(TransformGroup.Children)[1].(ScaleTransform.ScaleY)". A
        /// group with any other T, or no match, returns null. For a lone transform of type T, the
        /// path omits the index and names ScaleTransform.
        /// </summary>
        public static string GetAnimationPathFromTransform<T>(Transform RenderTransform, TransformPathType transformPathType)
            where T : Transform, new()

        {
            TransformGroup transGroup = RenderTransform as TransformGroup;
            if (transGroup != null)
            {
                if (typeof(T) == typeof(ScaleTransform))
                {
                    // The enum has only ScaleX and ScaleY, so this throws only for values cast
                    // from other integers.
                    if (transformPathType != TransformPathType.ScaleX && transformPathType != TransformPathType.ScaleY)
                        throw (new Exception("Must be the ScaleX or ScaleY type!!"));
                    var temp = transGroup.Children.OfType<Transform>().ToList().FirstOrDefault(Y => Y is T);
                    if (temp != null)
                    {

                        // Children of a TransformGroup are all transforms, so this position equals
                        // the child's index in the collection that the path string addresses.
                        var index = transGroup.Children.OfType<Transform>().ToList().IndexOf(temp);
                        return string.Format("(UIElement.RenderTransform).(TransformGroup.Children)[{0}].(ScaleTransform.{1})", index, transformPathType.ToString());
                    }
                    return null;
                }


            }
            else
            {
                var transform = RenderTransform as T;
                if (transform != null)
                {
                    if (transformPathType != TransformPathType.ScaleX && transformPathType != TransformPathType.ScaleY)
                        throw (new Exception("Must be the ScaleX or ScaleY type!!"));
                    return "(UIElement.RenderTransform).(ScaleTransform." + transformPathType.ToString() + ")";
                }
            }
            return null;
        }



        /// <summary>
        /// Same steps as BuildTransfom&lt;TranslateTransform&gt;, but without the null check, so a
        /// null element throws on its first property access.
        /// </summary>
        public TranslateTransform BuildTranslateTransform(UIElement element)
        {

            if (element.RenderTransform == null || element.RenderTransform == Transform.Identity)
            {
                element.RenderTransform = new TranslateTransform();
                return element.RenderTransform as TranslateTransform;
            }

            TransformGroup transGroup = element.RenderTransform as TransformGroup;
            if (transGroup != null)
            {
                if (transGroup.Children.Any(yk => yk is TranslateTransform))
                {
                    return transGroup.Children.First(yk => yk is TranslateTransform) as TranslateTransform;
                }
                var value = new TranslateTransform();
                transGroup.Children.Add(value);
                return value;
            }

            // Yields null when the element holds a single transform of another type.
            return element.RenderTransform as TranslateTransform;
        }




        public static ObjectAnimationUsingKeyFrames BuildObjectAni()
        {
            return new ObjectAnimationUsingKeyFrames();
        }



        /// <summary>
        /// KeyTime is the offset from the animation's start; for example, 0.5 gives a frame that
        /// jumps to the value at 500 ms.
        /// </summary>
        public static DiscreteObjectKeyFrame BuildDiscreteObjectKeyFrame(double duringSeconds, object value)
        {
            return new DiscreteObjectKeyFrame() { KeyTime = TimeSpan.FromSeconds(duringSeconds), Value = value };
        }


        /// <summary>
        /// With no EasingFunction set, the value moves linearly from the previous frame's value to
        /// this one by the given second.
        /// </summary>
        public static EasingDoubleKeyFrame BuildEasingDoubleKeyFrame(double duringSeconds, double value)
        {
            return new EasingDoubleKeyFrame() { KeyTime = TimeSpan.FromSeconds(duringSeconds), Value = value };
        }


        public static DoubleAnimationUsingKeyFrames BuildDoubleAni()
        {
            return new DoubleAnimationUsingKeyFrames();
        }

        /// <summary>
        /// Wraps the frames, in argument order, in a new timeline, targets it at the property path
        /// on target, and adds it to the given storyboard; the timeline is returned so the caller
        /// can still adjust it.
        /// </summary>
        private DoubleAnimationUsingKeyFrames BuildDouleKeyFrames(Storyboard Storyboard, FrameworkElement target, PropertyPath propertyPath, params  EasingDoubleKeyFrame[] frames)
        {
            var doubleKeyFrames = new DoubleAnimationUsingKeyFrames();
            frames.ToList().ForEach(frame =>
            {
                doubleKeyFrames.KeyFrames.Add(frame);
            });
            Storyboard.SetTargetProperty(doubleKeyFrames, propertyPath);
            Storyboard.SetTarget(doubleKeyFrames, target);
            Storyboard.Children.Add(doubleKeyFrames);
            return doubleKeyFrames;
        }



        /// <summary>
        /// Easing frame whose time defaults to 0.3 seconds.
        /// </summary>
        private EasingDoubleKeyFrame BuildKeyFrame(double value, double time = 0.3)
        {
            return new EasingDoubleKeyFrame() { Value = value, KeyTime = TimeSpan.FromSeconds(time) };
        }


        /// <summary>
        /// Finds the storyboards in the element's own Resources whose RepeatBehavior is Forever. It
        /// stops them all when CacheService.Current.IsZero is set and begins them all otherwise, so
        /// calling it again after that flag changes switches the looping animations off or on.
        /// </summary>
        public static void HandleForeverStoryBoard(FrameworkElement FR)
        {
            // Enumerating a ResourceDictionary yields DictionaryEntry items, hence the cast before
            // filtering the values to storyboards.
            var result = FR.Resources.Cast<System.Collections.DictionaryEntry>().ToList().Where(T => T.Value is Storyboard).ToList().Select(SB => SB.Value as Storyboard).ToList().Where(sb => sb.RepeatBehavior == RepeatBehavior.Forever).ToList();
            if (CacheService.Current.IsZero)
            {
                result.ToList().ForEach(SB =>
                {
                    SB.Stop();
                });
                return;
            }
            result.ToList().ForEach(SB =>
            {
                SB.Begin();
            });
        }

        //展开动画
        public static Storyboard ExpandStoryboard(FrameworkElement target, double value)
        {
            // A single frame at KeyTimeD1 means the Width animates from its current value to the
            // given value over that span.
            var storyboard = new Storyboard();
            var doubleKeyFrames = new DoubleAnimationUsingKeyFrames();
            var keyframe = new EasingDoubleKeyFrame()
            {
                KeyTime = Themes.TimeSpanManager.TimeManger.Unit.KeyTimeD1,
                Value = value
            };
            doubleKeyFrames.KeyFrames.Add(keyframe);
            storyboard.Children.Add(doubleKeyFrames);
            Storyboard.SetTargetProperty(doubleKeyFrames, new PropertyPath("(FrameworkElement.Width)"));
            Storyboard.SetTarget(doubleKeyFrames, target);
            return storyboard;
        }


        /// <summary>
        /// Targets ScaleX of Children[0], so the element's RenderTransform must be a TransformGroup
        /// whose first child is a ScaleTransform when the storyboard begins.
        /// </summary>
        public static Storyboard ExpandScaleStoryboard(FrameworkElement target, double value)
        {
            var storyboard = new Storyboard();
            var doubleKeyFrames = new DoubleAnimationUsingKeyFrames();
            double time = 50;
            // The value used is 0.05, and FromMilliseconds makes the frame land 50 microseconds
            // after the start, so the scale reaches the value almost at once.
            time = 0.05;
            var keyframe = new EasingDoubleKeyFrame()
            {
                KeyTime = TimeSpan.FromMilliseconds(time),
                Value = value
            };
            doubleKeyFrames.KeyFrames.Add(keyframe);
            storyboard.Children.Add(doubleKeyFrames);

            Storyboard.SetTargetProperty(doubleKeyFrames, new PropertyPath(@"(UIElement.RenderTransform).(TransformGroup.Children)[0].(ScaleTransform.ScaleX)")); 
            Storyboard.SetTarget(doubleKeyFrames, target);
            // Every storyboard built here clears CacheService.Current.ExpandLang when it
            // completes.
            storyboard.Completed += SB_Completed;
            return storyboard;
        }

        private static void SB_Completed(object sender, EventArgs e)
        {
            CacheService.Current.ExpandLang = false;
        }

        /// <summary>
        /// Puts one Width timeline per target into one storyboard. IsZero is read for each target
        /// and picks a 5 ms frame when set or KeyTimeD1 otherwise. The two branches differ only in
        /// that KeyTime.
        /// </summary>
        public static Storyboard ExpandMutilStoryboard(FrameworkElement[] targets, double value)
        {
            var SB = new Storyboard();
            targets.ToList().ForEach(target =>
            {
                if (CacheService.Current.IsZero)

                {
                    var doubleKeyFrames = new DoubleAnimationUsingKeyFrames();
                    var keyframe = new EasingDoubleKeyFrame()
                    {
                        KeyTime = TimeSpan.FromMilliseconds(5),
                        Value = value
                    };
                    doubleKeyFrames.KeyFrames.Add(keyframe);
                    SB.Children.Add(doubleKeyFrames);
                    Storyboard.SetTargetProperty(doubleKeyFrames, new PropertyPath(@"(FrameworkElement.Width)"));
                    Storyboard.SetTarget(doubleKeyFrames, target);
                }
                else
                {

                    var doubleKeyFrames = new DoubleAnimationUsingKeyFrames();
                    var keyframe = new EasingDoubleKeyFrame()
                    {
                        KeyTime = Themes.TimeSpanManager.TimeManger.Unit.KeyTimeD1,
                        Value = value
                    };
                    doubleKeyFrames.KeyFrames.Add(keyframe);
                    SB.Children.Add(doubleKeyFrames);
                    Storyboard.SetTargetProperty(doubleKeyFrames, new PropertyPath(@"(FrameworkElement.Width)"));
                    Storyboard.SetTarget(doubleKeyFrames, target);
                }
            });
            return SB;
        }

        /// <summary>
        /// Parses each entry as "seconds,value". For example, "0.2,1.5" becomes a frame at 200 ms
        /// with value 1.5. A missing comma throws IndexOutOfRangeException and non-numeric text
        /// throws FormatException. The timeline is targeted but not added to any storyboard; the
        /// caller must add it.
        /// </summary>
        public static DoubleAnimationUsingKeyFrames BuildDoubleAnimationUsingKeyFrames(string PropertyPath, UIElement target, List<string> KeyValues)
        {
            var doubleKeyFrames = new DoubleAnimationUsingKeyFrames();
            var values = KeyValues.Select(T => (time: double.Parse(T.Split(new char[] { ',' })[0]), value: double.Parse(T.Split(new char[] { ',' })[1]))).ToList();
            values.ForEach(value =>
            {
                var keyframe = new EasingDoubleKeyFrame()
                {
                    KeyTime = TimeSpan.FromSeconds(value.time),
                    Value = value.value
                };
                doubleKeyFrames.KeyFrames.Add(keyframe);
            });
            Storyboard.SetTargetProperty(doubleKeyFrames, new PropertyPath(PropertyPath));
            Storyboard.SetTarget(doubleKeyFrames, target);
            return doubleKeyFrames;
        }
        /// <summary>
        /// Only BottomLeft and TopRight change the vector in GetBtnAniPath; the other values, and
        /// every value in GetBtnAniLinePath, keep the plain difference.
        /// </summary>
        public enum LocationType
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
            Center,
        }

        /// <summary>
        /// 设置前获取获取动画的路径
        /// </summary> 
        public static PathGeometry GetBtnAniPath(FrameworkElement sourceElelment, FrameworkElement targetElement, LocationType LocationType = LocationType.BottomRight)
        {
            // Translating (0,0) from an element to itself gives (0,0), so point is the origin and
            // VECTOR equals point1.
            var point = sourceElelment.TranslatePoint(new Point(0, 0), sourceElelment);
            // Target's top-left in the source's coordinates; WPF throws InvalidOperationException
            // when the two elements share no visual ancestor.
            var point1 = targetElement.TranslatePoint(new Point(0, 0), sourceElelment);
            var VECTOR = point1 - point;
            // For a target at (100,40), BottomLeft gives a vector of (0,40) and TopRight gives
            // (100,0).
            if (LocationType == LocationType.BottomLeft)
            {
                VECTOR.X = point.X;
                VECTOR.Y = point1.Y - point.Y;
            }
            else if (LocationType == LocationType.TopRight)
            {
                VECTOR.X = point1.X - point.X;
                VECTOR.Y = point.Y;
            }
            // Bezier from Tmp with control points (0,0) and half the vector, both not shifted by
            // Tmp, ending at point1 plus Tmp. For example, Tmp (0,0) and target (100,40) give
            // controls (0,0) and (50,20), an end at (100,40), and Tmp becomes (100,40).
            var geometry = new PathGeometry();
            var pathfigure = new PathFigure
            {
                Segments = new PathSegmentCollection(),
                StartPoint = Tmp == new Point(0, 0) ? new Point(0, 0) : Tmp,
            };
            var Point0 = new Point(0, 0);
            var Point1 = new Point(VECTOR.X / 2, VECTOR.Y / 2);
            var Point2 = new Point(point1.X + Tmp.X, point1.Y + Tmp.Y);
            pathfigure.Segments.Add(new BezierSegment() { Point1 = Point0, Point2 = Point1, Point3 = Point2 });
            Tmp = new Point(Point2.X, Point2.Y);
            geometry.Figures.Add(pathfigure);
            return geometry;
        }





        /// <summary>
        /// 设置前获取获取动画的路径
        /// </summary> 
        public static PathGeometry GetBtnAniLinePath(FrameworkElement sourceElelment, FrameworkElement targetElement, LocationType LocationType = LocationType.BottomRight)
        {
            // Straight-line version of GetBtnAniPath that ignores LocationType; it also clears
            // isMoved on every call.
            var point = sourceElelment.TranslatePoint(new Point(0, 0), sourceElelment);
            var point1 = targetElement.TranslatePoint(new Point(0, 0), sourceElelment);
            isMoved = false;
            var VECTOR = point1 - point;
            var geometry = new PathGeometry();
            var pathfigure = new PathFigure
            {
                Segments = new PathSegmentCollection(),
                StartPoint = Tmp == new Point(0, 0) ? new Point(0, 0) : Tmp,
            };
            var Point0 = new Point(0, 0);
            var Point1 = new Point(VECTOR.X / 2, VECTOR.Y / 2);
            // The end is the target offset added onto the previous end, so Tmp accumulates total
            // displacement across calls.
            var Point2 = new Point(point1.X + Tmp.X, point1.Y + Tmp.Y);
            pathfigure.Segments.Add(new LineSegment() { Point = Point2 });
            // When point1 is (0,0), the end equals Tmp; the method returns null before Tmp is
            // updated, so a zero move leaves Tmp as it was.
            if (Tmp.X == Point2.X && Tmp.Y == Point2.Y)
            {
                return null;
            }
            Tmp = new Point(Point2.X, Point2.Y);
            geometry.Figures.Add(pathfigure);
            return geometry;
        }


        /// <summary>
        /// 设置前获取获取动画的路径
        /// </summary>     
        /// <param name="element">动画作用者(草图元素)</param>
        /// <param name="target">动画趋向者(目标元素)</param>
        /// <param name="LocationType"></param>
        /// <returns></returns>
        public static Storyboard CaculatePathAni(FrameworkElement element, FrameworkElement target, LocationType LocationType = LocationType.BottomRight, double time = 0.2)
        {
            // Duration in seconds, 0.2 by default.
            var keytime = time;

            element.RenderTransformOrigin = new Point(0.5, 0.5);
            var matrix = new MatrixTransform();

            // The element's RenderTransform must be a TransformGroup with at least five children
            // and a MatrixTransform at index 4; otherwise the cast or the index throws.
            matrix = ((element.RenderTransform as TransformGroup).Children[4] as MatrixTransform);
            // A fresh name scope each call lets "matrix" be registered again without a
            // duplicate-name error. The storyboard finds it by name, so it must be begun with this
            // element as the containing object.
            NameScope.SetNameScope(element, new NameScope());
            element.RegisterName("matrix", matrix);
            var matrixAnimation = new MatrixAnimationUsingPath();
            matrixAnimation.PathGeometry = GetBtnAniLinePath(element, target, LocationType);
            // Null means the target has not moved relative to the last end point; callers must
            // handle a null storyboard.
            if (matrixAnimation.PathGeometry == null)
            {
                Log.Info("matrixAnimation.PathGeometry ==null1");
                return null;
            }
            matrixAnimation.Duration = new Duration(TimeSpan.FromSeconds(keytime));
            matrixAnimation.AutoReverse = false;
            var AnimatianStoryboard = new Storyboard();
            AnimatianStoryboard.Children.Add(matrixAnimation);
            Storyboard.SetTargetName(matrixAnimation, "matrix");
            // With rotation along the tangent off by default, the matrix only carries the path's
            // offset, moving the element along the line.
            Storyboard.SetTargetProperty(matrixAnimation, new PropertyPath(MatrixTransform.MatrixProperty));
            return AnimatianStoryboard;



        }


        /// <summary>
        /// Animates the source's TranslateTransform X and Y along a straight line toward the
        /// target, with centers measured in fullElement. The RenderTransform must be a
        /// TransformGroup holding a TranslateTransform, which is registered as "translate" in a
        /// fresh name scope. The storyboard must therefore be begun with the source element as the
        /// containing object.
        /// </summary>
        public static Storyboard GetToTargetElementPath(FrameworkElement sourceElement, FrameworkElement targetElement, FrameworkElement fullElement)
        {
            //直线的方程是：y=kx+b
            //过（m，n）且垂直于直线y=kx+b的直线方程是：-(x-m)/k=y-n
            //-(x-m)/k=y-n  -> y = -1/k(x-m)+n
            Point point0 = sourceElement.TranslatePoint(new Point(sourceElement.ActualWidth / 2, sourceElement.ActualHeight / 2), fullElement);
            Point point1 = targetElement.TranslatePoint(new Point(targetElement.ActualWidth / 2, targetElement.ActualHeight / 2), fullElement);
            //在Scale面板的位置都是负数给过来的
            point0 = new Point(-point0.X, point0.Y);
            point1 = new Point(-point1.X, point1.Y);
            (double, double) GetLineKB(Point point1, Point point2)
            {
                double k = 0;
                double b = 0;
                // Equal X coordinates give an infinite slope, so the perpendicular slope -1/k
                // becomes 0. Equal points give NaN, which carries through to NaN path coordinates.
                k = (point2.Y - point1.Y) / (point2.X - point1.X);
                b = point1.Y - k * point1.X;
                return (k, b);
            }
            var kb = GetLineKB(point0, point1);
            var formatter = $"y={kb.Item1}x+{kb.Item2}";

            var kb1 = GetLineKB(point1, point0);
            var formatter1 = $"y={kb1.Item1}x+{kb1.Item2}";

            //起点处的垂线
            double k0 = -1 / kb.Item1;
            double b0 = point0.Y - k0 * point0.X;
            var formatter0 = $"y={k0}x+{b0}";
            //终点处的垂线
            double k1 = -1 / kb.Item1;
            double b1 = point1.Y - k1 * point1.X;
            var formatter1_0 = $"y={k1}x+{b1}";
            PathGeometry GetLinkPath(Point startPt, Point endPt, Brush brush)
            {
                PathFigure figure = new PathFigure();
                figure.StartPoint = startPt;
                figure.Segments.Add(new LineSegment(endPt, true));
                PathGeometry geometry = new PathGeometry();
                geometry.Figures.Add(figure);
                System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
                path.Stroke = brush;
                path.StrokeThickness = 10;
                path.Data = geometry;
                return geometry;
            }
            var result0 = GetPerpendicularPoints(k0, b0, sourceElement.ActualWidth / 2, point0);
            var result1 = GetPerpendicularPoints(k1, b1, targetElement.ActualWidth / 2, point1);

            // GetPerpendicularPoints returns two points symmetric about (-X, Y) of the mirrored
            // center, so their midpoint is the center with its X sign restored. For example,
            // mirrored (-50,20) gives back (50,20).
            point0 = new Point((result0.Item1.X + result0.Item2.X) / 2, (result0.Item1.Y + result0.Item2.Y) / 2);
            point1 = new Point((result1.Item1.X + result1.Item2.X) / 2, (result1.Item1.Y + result1.Item2.Y) / 2);
            // Both ends are shifted by half the source's size, not the target's, turning centers
            // into top-left positions for the moving element.
            Point points0 = new Point()
            {
                X = point0.X - sourceElement.ActualWidth / 2,
                Y = point0.Y - sourceElement.ActualHeight / 2
            };
            Point points1 = new Point()
            {
                X = point1.X - sourceElement.ActualWidth / 2,
                Y = point1.Y - sourceElement.ActualHeight / 2
            };
            var startPt = points0;
            var endPt = points1;
            var geometry = GetLinkPath(startPt, endPt, Brushes.Red);
            var translateTransform = (sourceElement.RenderTransform as TransformGroup).Children.OfType<Transform>().ToList().FirstOrDefault(T => T is TranslateTransform) as TranslateTransform;
            NameScope.SetNameScope(sourceElement, new NameScope());
            sourceElement.RegisterName("translate", translateTransform);
            var matrixAnimation0 = new DoubleAnimationUsingPath();
            matrixAnimation0.PathGeometry = geometry;
            matrixAnimation0.Source = PathAnimationSource.X;
            // Both path animations share one geometry and one duration, KeyTimeD5, so X and Y stay
            // in step along the line.
            matrixAnimation0.Duration = new Duration(Themes.TimeSpanManager.TimeManger.Unit.KeyTimeD5.TimeSpan);
            var matrixAnimation1 = new DoubleAnimationUsingPath();
            matrixAnimation1.PathGeometry = geometry;
            matrixAnimation1.Source = PathAnimationSource.Y;
            matrixAnimation1.Duration = matrixAnimation0.Duration;
            var AnimatianStoryboard1 = new Storyboard();
            AnimatianStoryboard1.Children.Add(matrixAnimation0);
            AnimatianStoryboard1.Children.Add(matrixAnimation1);
            Storyboard.SetTargetName(matrixAnimation0, "translate");
            Storyboard.SetTargetName(matrixAnimation1, "translate");
            Storyboard.SetTargetProperty(matrixAnimation0, new PropertyPath(TranslateTransform.XProperty));
            Storyboard.SetTargetProperty(matrixAnimation1, new PropertyPath(TranslateTransform.YProperty));
            return AnimatianStoryboard1;
        }

        /// <summary>
        /// Reset to false by each GetBtnAniLinePath call.
        /// </summary>
        public static bool isMoved = false;

        /// <summary>
        /// Moves the element by offset in one direction from the accumulated Tmp position. It has
        /// the same TransformGroup index-4 MatrixTransform requirement and name-scope handling as
        /// CaculatePathAni. It returns null when the element's screen snapshot equals rec.
        /// PointToScreen throws InvalidOperationException if the element is not connected to a
        /// presentation source.
        /// </summary>
        public static Storyboard CaculatePathAniPoint(FrameworkElement element, double offset,   MoveDirection  MoveDirection= MoveDirection.Left,double time = 0.2)
        {
            currentelement = element;
            // Holds lockobj while rec is compared and Tmp is advanced through
            // GetBtnAniLinePathPoint; currentelement is assigned before the lock is taken.
            lock (lockobj)
            {
                var keytime = time;
                element.RenderTransformOrigin = new Point(0.5, 0.5);
                var matrix = new MatrixTransform();

                matrix = ((element.RenderTransform as TransformGroup).Children[4] as MatrixTransform);
                NameScope.SetNameScope(element, new NameScope());
                element.RegisterName("matrix", matrix);
                var matrixAnimation = new MatrixAnimationUsingPath();
                var point = currentelement.PointToScreen(new Point());
                var obj = new PointCls()
                {
                    X = point.X,
                    Y = point.Y,
                    W = currentelement.ActualWidth,
                    H = currentelement.ActualHeight,
                };
                if (rec != null)
                {
                    if (obj.X == rec.X && obj.Y == rec.Y && obj.W == rec.W && obj.H == rec.H)
                    {
                        Log.Info("rec!=null ->true");
                        return null;
                    }

                }
                // Unlike GetBtnAniLinePath, this builder never returns null, so the null check
                // here does not trigger for shown inputs.
                matrixAnimation.PathGeometry = GetBtnAniLinePathPoint(element, offset, MoveDirection);
                if (matrixAnimation.PathGeometry == null)
                {
                    Log.Info("matrixAnimation.PathGeometry ==null2");
                    return null;
                }

                matrixAnimation.Duration = new Duration(TimeSpan.FromSeconds(keytime));
                matrixAnimation.AutoReverse = false;
                var AnimatianStoryboard = new Storyboard();
                AnimatianStoryboard.Children.Add(matrixAnimation);
                Storyboard.SetTargetName(matrixAnimation, "matrix");
                Storyboard.SetTargetProperty(matrixAnimation, new PropertyPath(MatrixTransform.MatrixProperty));
                return AnimatianStoryboard;
            }
        }

        /// <summary>
        /// Shared lock object for CaculatePathAniPoint.
        /// </summary>
        private static object lockobj = new object();

        /// <summary>
        /// Returns two points at distance distance from knowpoint on the line of slope K through
        /// it: X is offset by ±distance/√(1+K²) and then negated, and Y is offset by
        /// ±distance/√(1+1/K²). For example, K=1, distance √2 and point (3,4) give upper (-4,5) and
        /// lower (-2,3). With K=0, 1/K² is infinite, so the Y offsets become zero.
        /// </summary>
        internal static (Point, Point) GetPerpendicularPoints(double K, double b, double distance, Point knowpoint)
        {
            Point upperPoint = new Point();
            Point lowerPoint = new Point();
            upperPoint.X = -(knowpoint.X + distance / Math.Sqrt(1 + Math.Pow(K, 2)));
            lowerPoint.X = -(knowpoint.X - distance / Math.Sqrt(1 + Math.Pow(K, 2)));
            upperPoint.Y = knowpoint.Y + distance / Math.Sqrt(1 + (1 / (Math.Pow(K, 2))));
            lowerPoint.Y = knowpoint.Y - distance / Math.Sqrt(1 + (1 / (Math.Pow(K, 2))));
            return (upperPoint, lowerPoint);
        }

        private static void Story_Completed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 设置前获取获取动画的路径
        /// </summary> 
        /// <param name="sourceElelment">调用者(草图元素)</param>
        /// <param name="offset0">移动的距离</param>        
        public static PathGeometry GetBtnAniLinePathPoint(FrameworkElement sourceElelment, double offset0, MoveDirection  MoveDirection =  MoveDirection.Left)
        {
            var point = sourceElelment.TranslatePoint(new Point(0, 0), sourceElelment);
            var offsetX = 0.0;
            // Both start at zero, so the axis not named by the direction stays unchanged.
            var offsetY = 0.0;
       
            var point1 = GetPoint(offset0, MoveDirection, (double)offsetX, (double)offsetY);
            // Translating from an element to itself returns the same point, so point2 equals the
            // direction vector.
            var point2 = sourceElelment.TranslatePoint(point1, sourceElelment);
            var geometry = new PathGeometry();
            var pathfigure = new PathFigure
            {
                Segments = new PathSegmentCollection(),
               
                StartPoint = Tmp == new Point(0, 0) ? new Point(0, 0) : Tmp,
            };
           
            var Point1 = new Point(0, 0);
            var Point2 = new Point(point2.X + Tmp.X, point2.Y + Tmp.Y);
            pathfigure.Segments.Add(new LineSegment() { Point = Point2 });
            Tmp = new Point(Point2.X, Point2.Y);
            geometry.Figures.Add(pathfigure);
            return geometry;
        }


        /// <summary>
        /// Maps a direction to a vector: Left gives (-offset,0), Right (offset,0), Up (0,-offset)
        /// and Down (0,offset), matching WPF's downward Y axis. A negative offset reverses the
        /// direction.
        /// </summary>
        private static Point GetPoint(double offset0,  MoveDirection  MoveDirection, double offsetX, double offsetY)
        {
            if ( MoveDirection ==  MoveDirection.Left)
            {
                offsetX = -offset0;
            }
            if ( MoveDirection ==  MoveDirection.Right)
            {
                offsetX = offset0;
            }
            if ( MoveDirection ==  MoveDirection.Up)
            {
                offsetY = -offset0;
            }
            if ( MoveDirection ==  MoveDirection.Down)
            {
                offsetY = offset0;
            }
            var point1 = new Point(offsetX, offsetY);
            return point1;
        }

        /// <summary>
        /// Directions accepted by CaculatePathAniPoint and GetBtnAniLinePathPoint.
        /// </summary>
        public enum MoveDirection
        {
            Left,
            Right,
            Up,
            Down
        }

        
        /// <summary>
        /// Member names are spliced with ToString into property paths, so they must match the
        /// ScaleTransform property names.
        /// </summary>
        public enum TransformPathType
        {
            ScaleX = 0, ScaleY = 1
        }
    }
}
