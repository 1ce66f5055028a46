using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace GALNEREX.Common.clsLib
{
    /// <summary>조회창에서 고른 행(objItem)과 호출한 곳의 파라메터(objParam)를 받는 메서드</summary>
    public delegate void PopUpCallback(object objItem, object objParam);

    /// <summary>공통 조회창 호출</summary>
    public static class clsCommonPopUp
    {
        /// <summary>
        /// 조회창을 모달로 열고, 고른 행이 있으면 닫힌 뒤 돌아가기 전에 callback(고른 DataRow, htParam)을 부른다.
        /// 부담구분, 면제율, 과 조건, 요양기관번호는 이 코드 조회창들에서는 쓰지 않는다.
        /// </summary>
        public static void OpenPopUp(string strTitle, string strPopUpName, int iWidth, int iHeight, string strSrhCond, string strBdgbcd, string strMyeonjeyul,
                                     string strDeptCond, string strYoyangNo, Hashtable htCommon, Hashtable htParam, PopUpCallback callback)
        {
            using (CodeHelpPopUp popup = new CodeHelpPopUp(strPopUpName, htCommon, strSrhCond))
            {
                if (!string.IsNullOrEmpty(strTitle)) popup.Text = strTitle;
                popup.Size = new Size(iWidth, iHeight);
                if (popup.ShowDialog() == DialogResult.OK) callback(popup.SelectedRow, htParam);
            }
        }
    }
}
