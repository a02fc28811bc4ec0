/*
 * Keeps one shared BlinkOpacity value that an endless 1.5 second keyframe animation switches
 * between 0 and 1. The static Instance is built once, and its constructor starts the animation.
 * CreateInstanceCore hands back that same Instance instead of building a new object.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace quarovia
{
    public class BlinkAnimation : System.Windows.Media.Animation.Animatable
    {
        #region Public Static Properties

        /// <summary>
        /// The default of 0.0 equals the first keyframe's value, so anything reading the property
        /// sees 0 before the animation has started and during the first half of each cycle.
        /// </summary>
        public static readonly DependencyProperty BlinkOpacityProperty = DependencyProperty.Register("BlinkOpacity",
            typeof(double), typeof(BlinkAnimation), new PropertyMetadata(0.0));

        #endregion //Public Static Properties

        #region Public Static Fields

        public static readonly BlinkAnimation Instance = new BlinkAnimation();

        #endregion //Public Static Fields

        #region Public Properties

        public double BlinkOpacity
        {
            get { return (double) GetValue(BlinkOpacityProperty); }
            set { SetValue(BlinkOpacityProperty, value); }
        }

        #endregion //Public Properties

        #region Constructors

        public BlinkAnimation()
        {
            try
            {
                var keyframe = new DoubleAnimationUsingKeyFrames
                {
                    RepeatBehavior = RepeatBehavior.Forever,
                    Duration = TimeSpan.FromSeconds(1.5)
                };

                // Discrete keyframes jump between values without blending. At 0.5 s the value is
                // 0, at 1.0 s it is 1, and at 1.5 s the cycle restarts at 0.
                var dKeyFrame = new DiscreteDoubleKeyFrame(0, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0)));
                var dKeyFrame2 = new DiscreteDoubleKeyFrame(1, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.75)));

                keyframe.KeyFrames.Add(dKeyFrame);
                keyframe.KeyFrames.Add(dKeyFrame2);

                // Static fields initialize in declaration order, so the property is registered
                // before Instance is built. The check keeps BeginAnimation from receiving null.
                if (BlinkOpacityProperty != null) BeginAnimation(BlinkOpacityProperty, keyframe);
            }
            catch (Exception ex)
            {
            }
        }

        #endregion //Constructors

        #region Freezable

        protected override Freezable CreateInstanceCore()
        {
            return Instance;
        }

        #endregion //Freezable
    }
}
