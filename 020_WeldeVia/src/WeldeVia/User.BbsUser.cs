/*
 * Wraps a native BBS user without adding a reference and deletes it when resources are released,
 * nulling the pointer so a second call does nothing.
 */
namespace weldevia
{
    public partial class User
    {
        internal unsafe User(BbsUser* pBbsUser)
        {
            m_pBbsUser = pBbsUser;
        }

        private unsafe void ReleaseResources(bool isFinalizer)
        {
            if (m_pBbsUser != null)
            {
                TObject.op_delete_ToIdb8((TObject*)m_pBbsUser);
            }
            m_pBbsUser = null;
        }
    }
}
