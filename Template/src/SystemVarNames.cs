/*
 * Lists system variable names as enum members, each named like its variable.
 */
namespace Template
{
    public enum SystemVarNames
    {
        ACADLSPASDOC,
        ATTDIA,
        OSMODE,
        CMDECHO,
        CMDDIA,
        FILEDIA,
        ORTHOMODE,
        OBJECT,
        PAPER,
        CLAYER
    }
}
