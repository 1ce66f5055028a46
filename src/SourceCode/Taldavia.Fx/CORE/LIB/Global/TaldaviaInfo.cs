/*
 * Keeps the user id in one static session that DsRequest puts into every request header.
 */
namespace Taldavia.Fx.CORE.LIB.Global
{
    /// <summary>로그인 사용자 정보</summary>
    public class TaldaviaInfo
    {
        public static Session session = new Session();

        public class Session
        {
            public string userid;
        }
    }
}
