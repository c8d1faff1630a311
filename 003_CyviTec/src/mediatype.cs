/*
 * Lists media kinds numbered from 1, each with a Persian display label in its Description
 * attribute, so zero matches no member.
 */
using System.ComponentModel;

public enum MediaType
{
    [Description("تصویر")]
    Image = 1,
    [Description("ویدیو")]
    Video = 2,
    [Description("تصویر متحرک")]
    Gif = 3,
    [Description("انیمیشن")]
    Animation = 4,
    [Description("سه بعدی")]
    Three3D = 5,
    [Description("فایل صوتی")]
    Sound = 6
}
