/*
 * Bullet style enumeration; its one member carries an explicit numeric value.
 */
namespace RalviVik.Printer.Configurator.Helpers
{
    public enum BulletType
    {
        BlackCircle = 9679,
    }
}
