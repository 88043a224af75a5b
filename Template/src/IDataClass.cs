/*
 * Lets an entity describe its grid columns and give one row's values.
 */
namespace Template
{
    public interface IDataClass
    {
        IEnumerable<ColumnDefinition> GetDefinitionColumns();
        IEnumerable<object> GetValues();
    }

}
