/*
 * Declares an empty public class whose only member is a constructor that does nothing.
 */
namespace VelbeNex
{
    public class AppSetting
    {
        public AppSetting()
        {
        }
    }
}
