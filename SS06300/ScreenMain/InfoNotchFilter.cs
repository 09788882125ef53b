/*
 * Groups one notch filter's frequency, depth and sharpness parameter descriptors, their current
 * values, the control that edits them and an optional resonance frequency. DisplayName is read
 * from the frequency descriptor.
 */
namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
using CalvaVik.SetupSystem.SS00001;

/// <summary>ノッチフィルタ情報</summary>
public class InfoNotchFilter
{
    /// <summary>周波数</summary>
    public AppAddrInfoEx ParamInfoFreq { get; set; }

    /// <summary>深さ</summary>
    public AppAddrInfoEx ParamInfoDepth { get; set; }

    /// <summary>特性の鋭さ</summary>
    public AppAddrInfoEx ParamInfoCharSelect { get; set; }

    /// <summary>フィルタ設定コントロール</summary>
    public CtrlFilterSettingSpecify Control { get; set; }

    /// <summary>周波数の現在値</summary>
    public decimal? CurrentValueFreq { get; set; }

    /// <summary>深さの現在値</summary>
    public decimal? CurrentValueDepth { get; set; }

    /// <summary>特性の鋭さの現在値</summary>
    public decimal? CurrentValueCharSelect { get; set; }

    /// <summary>共振周波数の値</summary>
    public double? ResoFreq { get; set; }

    /// <summary>性能設定画面に表示する名称</summary>
    public string DisplayName
    {
        // Needs ParamInfoFreq to be set; if it is null, reading this throws
        // NullReferenceException.
        get { return ParamInfoFreq.ParameterName; }
    }
}
}
