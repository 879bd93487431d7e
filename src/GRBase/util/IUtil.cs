/*
 * Internal interface that declares no members.
 */
namespace GRBase.util
{
    internal interface IUtil
    {
    }
}
