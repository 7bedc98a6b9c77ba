using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing;
using RalviVik.Desktop.Plugins.UI.Scanner.Pages;
using System.Windows.Media.Imaging;
using RalviVik.Desktop.Plugins.UI.Scanner.Controls.PageItemControl;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.DocumentViewControl
{
    /// <summary>
    /// Interaction logic for PageItemControlV.xaml
    /// </summary>
    public partial class PageItemControlV : UserControl
    {
        /// <summary>
        /// heightWhenLoaded is the height for an even number of quarter turns and
        /// heightAtRotation90 for an odd number. ClearRotation swaps them.
        /// </summary>
        private PageItemControlVM pageItemControlVM;
        private double heightWhenLoaded;
        private double heightAtRotation90;
        private double currentRotationAngle;
        /// <summary>
        /// rotationCount is the net number of quarter turns and can be negative.
        /// totalRotationCounter counts every click and is never reset.
        /// </summary>
        private int rotationCount;
        private int totalRotationCounter;

        /// <summary>
        /// Duration to rotate the image
        /// </summary>
        private TimeSpan c_animationDuration = TimeSpan.FromMilliseconds(750);

        /// <summary>
        /// Initializes a new instance of the <see cref="PageItemControlV"/> class.
        /// </summary>
        public PageItemControlV()
        {
            this.InitializeComponent();
            this.currentRotationAngle = 0;
            this.rotationCount = 0;

            // Sizes are taken in Loaded because the image's ActualWidth and ActualHeight are only
            // known after layout.
            this.Loaded += PageItemControlV_Loaded;
            this.Unloaded += PageItemControlV_Unloaded;
        }

        /// <summary>
        /// Registers to property change to get notified about animation request
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">event args</param>
        void PageItemControlV_Loaded(object sender, RoutedEventArgs e)
        {
            // The DataContext must already be a PageItemControlVM here. Otherwise the cast gives
            // null and the next line throws.
            if (this.pageItemControlVM != null)
            {
                this.pageItemControlVM.PropertyChanged -= pageItemControlVM_PropertyChanged;
            }

            this.pageItemControlVM = this.DataContext as PageItemControlVM;
            this.pageItemControlVM.PropertyChanged += pageItemControlVM_PropertyChanged;

            this.heightWhenLoaded = this.Height;
            // A turned image is as tall as it was wide, so the width is used as the height after a
            // quarter turn.
            this.heightAtRotation90 = this.Width;
            
            // Special case for calculating the heightAtRotation90.
            // If the width of the thumbnail is smaller than its height, the ratio is different than 1: 
            if (this.PreviewImage.ActualWidth < this.PreviewImage.ActualHeight)
            {
                // Example: an image of 90 by 120 in a control 150 wide gives 0.75 * 150 = 112.5.
                this.heightAtRotation90 = (this.PreviewImage.ActualWidth / this.PreviewImage.ActualHeight) * this.Width;
            }
        }

        /// <summary>
        /// Unregisters from property change; Loaded registers again
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">event args</param>
        private void PageItemControlV_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.pageItemControlVM != null)
            {
                this.pageItemControlVM.PropertyChanged -= pageItemControlVM_PropertyChanged;
            }
        }

        /// <summary>
        /// Listen on animation requests
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">event args</param>
        private void pageItemControlVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The names are compared as plain strings and must match exactly what the view model
            // raises. Each check runs on its own, not as an else-if.
            if (e.PropertyName == "ClearRotateAnimation")
            {
                this.ClearRotation();
            }

            if (e.PropertyName == "RunHeightAnimation")
            {
                //// On Attach or detach we only need to resize, not the digits 
                this.RunHeightAnimation(new Duration(TimeSpan.FromMilliseconds(350)));
            }
            
            if (e.PropertyName == "RunDeletePageAnimation")
            {
                this.RunDeletePageAnimation(new Duration(TimeSpan.FromMilliseconds(700)));
            }
        }

        /// <summary>
        /// Clear the rotation of the image. No animation 
        /// Is used when images are rotated then added to a new document 
        /// </summary>
        private void ClearRotation()
        {        
            this.currentRotationAngle = 0;
            this.rotationCount = 0;
            double temp = this.heightWhenLoaded;
            this.heightWhenLoaded = this.heightAtRotation90;
            this.heightAtRotation90 = temp;

            this.Rotation.BeginAnimation(RotateTransform.AngleProperty, null);
        }

        /// <summary>
        /// Runs the HeightAnimation after an Attach or Detach. The Duration is a bit shorter than otherwise
        /// </summary>
        /// <param name="duration">
        /// Short duration of the animation.
        /// </param>
        private void RunHeightAnimation(Duration duration)
        {
            // The target height comes from the view model, not from the rotation state kept in
            // this control.
            double heightAfterRotation = this.pageItemControlVM.Height;

            // The inner grid and the control itself are animated together, so the box and its
            // content resize as one.
            var heightAnimationBoxStoryboard = new Storyboard()
            {
                Duration = duration,
                Children =
                { 
                    CreateHeightAnimationForDocumentView(this.Height, heightAfterRotation, duration),
                    CreateHeightAnimationForThis(this.Height, heightAfterRotation, duration, TimeSpan.FromMilliseconds(0))
                }
            };
            heightAnimationBoxStoryboard.Begin();
        }

        /// <summary>
        /// Start the slide animation for the DeletePage 
        /// </summary>
        /// <param name="duration">
        /// Duration of the animation.
        /// </param>
        private void RunDeletePageAnimation(Duration duration)
        {
            // The image slides and fades during the first half. The control then shrinks to 0
            // during the second half. Example: 700 ms gives the slide at 0–350 ms and the shrink
            // at 350–700 ms.
            double heightAfterDelete = 0;

            var deletePageAnimation = new Storyboard();
            deletePageAnimation.Duration = duration;
            deletePageAnimation.BeginTime = TimeSpan.FromMilliseconds(0);

            Duration slideOutDuration = new Duration(TimeSpan.FromTicks(duration.TimeSpan.Ticks / 2));

            deletePageAnimation.Children.Add(this.CreateTranslateAnimationForImage(slideOutDuration));
            deletePageAnimation.Children.Add(this.CreateOpacityAnimationForImage(slideOutDuration));
            deletePageAnimation.Children.Add(CreateHeightAnimationForThis(this.Height, heightAfterDelete, slideOutDuration, slideOutDuration.TimeSpan));

            // The view model only learns the delete is done here, after the height has reached 0.
            deletePageAnimation.Completed += deletePageAnimation_Completed;

            deletePageAnimation.Begin();
        }

        /// <summary>
        /// After the animation is finished notify the view model 
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">event args</param>
        private void deletePageAnimation_Completed(object sender, EventArgs e)
        {
            this.pageItemControlVM.DeletePageAnimationCompleted();
        }

        /// <summary>
        /// Calculates the new DocumentGroups height after the image
        /// is rotAted for 90 degree.
        /// </summary>
        /// <returns></returns>
        private double CalcHeightAfterRotation()
        {
            // rotationCount may be negative. In C#, -1 % 2 is -1, not 0, so odd negative counts
            // still take the 90-degree height.
            if (this.rotationCount % 2 == 0)
            {
                return this.heightWhenLoaded;
            }

            return this.heightAtRotation90;
        }

        /// <summary>
        /// Rotate the image to the left
        /// </summary>
        /// <param name="sender">
        /// Event sender
        /// </param>
        /// <param name="e">
        /// Event arguments
        /// </param>
        private void RotateLeftButton_Click(object sender, RoutedEventArgs e)
        {
            // The count is changed before RotateImage, so CalcHeightAfterRotation sees the new
            // orientation.
            this.rotationCount--;
            this.RotateImage(-90);
        }

        /// <summary>
        /// Rotate the image to the right
        /// </summary>
        /// <param name="sender">
        /// Event sender
        /// </param>
        /// <param name="e">
        /// Event arguments
        /// </param>
        private void RotateRightButton_Click(object sender, RoutedEventArgs e)
        {
            this.rotationCount++;
            this.RotateImage(90);
        }

        /// <summary>
        /// Rotate the image the given degrees
        /// </summary>
        /// <param name="angleDelta"></param>
        private void RotateImage(double angleDelta)
        {
            // This counter counts every click in both directions. ClearRotation does not reset it.
            this.totalRotationCounter++;
            Storyboard rotateAndHeightStoryboard = CreateRotateAndHeightStoryboard(angleDelta);
            rotateAndHeightStoryboard.Begin();
        }

        /// <summary>
        /// Creates the Storyboard for Rotate
        /// </summary>
        /// <param name="angleDelta">
        /// Gets the amount of degrees by which to turn the image.
        /// </param>
        /// <returns></returns>
        private Storyboard CreateRotateAndHeightStoryboard(double angleDelta)
        {
            // Height returns the current, possibly still animated, value. A click during a running
            // animation therefore resizes from where the control is now.
            double heightBeforeRotate = this.Height;
            double heightAfterRotate = this.CalcHeightAfterRotation();

            var rotateAndHeightStoryboard = new Storyboard();
            rotateAndHeightStoryboard.Duration = new Duration(this.c_animationDuration);

            DoubleAnimation rotateAnimation = this.CreateRotateAnimation(angleDelta);
            rotateAndHeightStoryboard.Children.Add(rotateAnimation);
            
            // Only the very first rotation skips the resize when the control would get smaller.
            // Example: loaded 160, turned 120. The first click keeps 160, while the third click
            // animates 160 to 120.
            if (!(heightAfterRotate < heightBeforeRotate && this.totalRotationCounter == 1))
            {
                rotateAndHeightStoryboard.Children.Add(CreateHeightAnimationForDocumentView(heightBeforeRotate, heightAfterRotate, rotateAndHeightStoryboard.Duration));
                rotateAndHeightStoryboard.Children.Add(CreateHeightAnimationForThis(heightBeforeRotate, heightAfterRotate, rotateAndHeightStoryboard.Duration, TimeSpan.FromMilliseconds(0)));
            }

            return rotateAndHeightStoryboard;
        }

        /// <summary>
        /// Creates the animation for rotating the image.
        /// </summary>
        /// <param name="angleDelta">The desired Angle of rotation.</param>
        /// <returns>The rotate animation.</returns>
        private DoubleAnimation CreateRotateAnimation(double angleDelta)
        {
            var rotateAnimation = new DoubleAnimation();
            Storyboard.SetTarget(rotateAnimation, this.PreviewImage);
            // Index [0] is the RotateTransform and [1] the TranslateTransform, in the order the
            // XAML TransformGroup declares them. Reordering the XAML breaks these paths.
            Storyboard.SetTargetProperty(rotateAnimation, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[0].(RotateTransform.Angle)"));
            rotateAnimation.From = this.currentRotationAngle;
            rotateAnimation.To = this.currentRotationAngle + angleDelta;
            // The angle adds up without wrapping, so four right turns reach 360 and the next goes
            // 360 to 450. From is the last target angle, not the angle shown on screen.
            this.currentRotationAngle += angleDelta;
            rotateAnimation.Duration = new Duration(this.c_animationDuration);
            rotateAnimation.EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut };

            return rotateAnimation;
        }

        /// <summary>
        /// creates the HeightAnimation 
        /// </summary>
        /// <param name="fromHeight">Height where to start</param>
        /// <param name="toHeight">Height after Animation</param>
        /// <param name="duration">
        /// Duration of the animation.
        /// </param>
        /// <param name="delay">
        /// Time gap after which the animation should start.
        /// </param>
        /// <returns>
        /// Height animation.
        /// </returns>
        private DoubleAnimation CreateHeightAnimationForThis(double fromHeight, double toHeight, Duration duration, TimeSpan? delay)
        {
            var animation = new DoubleAnimation();
            Storyboard.SetTarget(animation, this);
            Storyboard.SetTargetProperty(animation, new PropertyPath("Height"));
            animation.From = fromHeight;
            animation.To = toHeight;
            animation.Duration = duration;
            // A null BeginTime makes a WPF timeline never start. The callers here always pass a
            // value.
            animation.BeginTime = delay;
            animation.EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut };
            return animation;
        }

        /// <summary>
        /// Creates the height animation
        /// </summary>
        /// <param name="fromHeight">Height of the animation box before rotate</param>
        /// <param name="toHeight">Height of the animation box after rotate</param>
        /// <param name="duration"> duration of the rotation</param>
        /// <returns>
        /// Height animation.
        /// </returns>        
        private DoubleAnimation CreateHeightAnimationForDocumentView(double fromHeight, double toHeight, Duration duration)
        {
            var animation = new DoubleAnimation();
            Storyboard.SetTarget(animation, this.DocumentView);
            Storyboard.SetTargetProperty(animation, new PropertyPath("Height"));
            animation.From = fromHeight;
            animation.To = toHeight;
            animation.Duration = duration;
            animation.EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut };
            return animation;
        }

        /// <summary>
        /// create the animation for translate the image
        /// </summary>
        /// <param name="duration">duration of the animation</param>
        /// <returns>Animation for translate the image to slide it out</returns>
        private DoubleAnimation CreateTranslateAnimationForImage(Duration duration)
        {
            var animation = new DoubleAnimation();
            Storyboard.SetTarget(animation, this.PreviewImage);
            Storyboard.SetTargetProperty(animation, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[1].(TranslateTransform.X)"));
            animation.From = 0;
            // The slide is a fixed 1000 units to the left, whatever the thumbnail width.
            animation.To = -1000;
            animation.Duration = duration;
            animation.EasingFunction = new CubicEase { EasingMode = EasingMode.EaseIn };
            return animation;
        }

        /// <summary>
        /// create the animation for opacity the image
        /// </summary>
        /// <param name="duration">duration of the animation</param>
        /// <returns>Animation for opacity the image to fade it out</returns>
        private DoubleAnimation CreateOpacityAnimationForImage(Duration duration)
        {
            var animation = new DoubleAnimation();
            Storyboard.SetTarget(animation, this.PreviewImage);
            Storyboard.SetTargetProperty(animation, new PropertyPath("Opacity"));
            animation.From = 1;
            animation.To = 0;
            animation.Duration = duration;
            animation.EasingFunction = new CubicEase { EasingMode = EasingMode.EaseIn };
            return animation;
        }

        /// <summary>
        /// Changes the visibility of the buttons when the mouse enters the control
        /// </summary>
        /// <param name="sender">
        /// Event sender which is not used
        /// </param>
        /// <param name="e">
        /// Arguments which are not used
        /// </param>
        private void DocumentView_OnMouseEnter(object sender, MouseEventArgs e)
        {
            this.ButtonGrid.Visibility = Visibility.Visible;
            this.PageNumber2.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Changes the visibility of the button when the mouse leaves the control
        /// </summary>
        /// <param name="sender">
        /// Event sender which is not used
        /// </param>
        /// <param name="e">
        /// Arguments which are not used
        /// </param>
        private void DocumentView_OnMouseLeave(object sender, MouseEventArgs e)
        {
            // Hidden keeps the layout space, unlike Collapsed, so the item does not reflow when
            // the mouse leaves.
            this.ButtonGrid.Visibility = Visibility.Hidden;
            this.PageNumber2.Visibility = Visibility.Hidden;
        }
    }
}
