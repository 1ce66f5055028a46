namespace Taldavia.Fx.Enum
{
    /// <summary>ModifyCommand의 일괄처리 구분</summary>
    public enum CommandBulkType { None, Batch_Update }

    /// <summary>그리드 형식 : 한 행 선택</summary>
    public enum UltraGridType { SingleRow_2_Row }
}
