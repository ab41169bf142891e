/*
 * Lists element categories for CNC data; none, being zero, is the default value.
 */
namespace BrinoLix.ElementUtils.StorageClasses
{
    public enum CNCElementType
    {
        none,
        chord,
        web,
        plate,
        hole, 
        stud,
        log,
        frameBeam,
        detail,
        panel,
        sheathing, 
    }
}
