/*
 * Edit state of a record: unchanged, inserted, modified or deleted.
 */
namespace Infra.Type
{
    public enum State
    {
        Unchanged,
        INSERT,
        Modified,
        Deleted
    }
}
