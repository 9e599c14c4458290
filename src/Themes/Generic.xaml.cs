/*
 * Toggles a details button between the shared on and off brushes, switching off whichever button
 * this instance last turned on. If the button's parameter is a non-empty string, the new state is
 * passed by reflection to a public ManageDetailsForChart method on the button's data context.
 * Message boxes report a missing or failing method.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Reflection;

namespace De.TorstenMandelkow.MetroChart.Themes
{
    public partial class Generic : ResourceDictionary
    {
        public Generic()
        {
        }

        /// <summary>
        /// A button's state is decided by reference equality against these shared instances, so
        /// buttons must be given exactly these brush objects.
        /// </summary>
        public static SolidColorBrush m_SolidColorBrush_ButtonIs_On = Brushes.Green;
        public static SolidColorBrush m_SolidColorBrush_ButtonIs_Off = Brushes.Gray;

        /// <summary>
        /// Last button switched on by this dictionary instance, or null when none is on.
        /// </summary>
        Button m_ButtonCurrentlySelected;
        private void ButtonDetails_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Button buttonPressed = (Button)sender;
            object buttonParam = buttonPressed.CommandParameter;
            string buttonParamAsString;
            bool buttonWillBeOn;
            if (buttonParam != null)
            {
                // Only the exact off brush counts as off, so any other background, including an
                // unset one, is treated as on and this press turns it off.
                buttonWillBeOn = (buttonPressed.Background == m_SolidColorBrush_ButtonIs_Off);
                buttonParamAsString = (string)buttonParam;

                if (buttonWillBeOn)
                {
                    buttonPressed.Background = m_SolidColorBrush_ButtonIs_On;
                    if (m_ButtonCurrentlySelected != null)
                    {
                        m_ButtonCurrentlySelected.Background = m_SolidColorBrush_ButtonIs_Off;
                    }
                    m_ButtonCurrentlySelected = buttonPressed;
                }
                else
                {
                    buttonPressed.Background = m_SolidColorBrush_ButtonIs_Off;
                    m_ButtonCurrentlySelected = null;
                }
                // An empty parameter still toggles the colours but skips notifying the data
                // context.
                if (!string.IsNullOrEmpty(buttonParamAsString))
                {
                    object dataContext = buttonPressed.DataContext;
                    if (dataContext != null)
                    {
                        string methodName = "ManageDetailsForChart";
                        MethodInfo theMethod = dataContext.GetType().GetMethod(methodName);
                        if (theMethod != null)
                        {
                            // The order must match the target's parameters: the string parameter,
                            // the new on state, then the pressed button.
                            object[] args = { buttonParamAsString, buttonWillBeOn, buttonPressed };
                            try
                            {
                                theMethod.Invoke(dataContext, args);
                            }
                            catch (Exception exc)
                            {
                                // Invoke wraps exceptions thrown inside the target, so the inner
                                // message carries the target's own error text.
                                MessageBox.Show(string.Format("Could not invoke method {0}: {1} {2}"
                                    , methodName
                                    , exc.InnerException != null ? exc.InnerException.Message : string.Empty
                                    , exc.Message));
                            }
                        }
                        else
                        {
                            MessageBox.Show(string.Format("Method {0} not found.", methodName));
                        }
                    }
                }
            }
        }
    }
}
