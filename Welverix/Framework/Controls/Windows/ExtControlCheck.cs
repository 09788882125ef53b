/*
 * Validates the input held by Ext controls on a form. CheckControl walks an array or a control
 * collection in the order given by CompareControlTabIndex, runs BaseCheck on each visible, enabled
 * control that implements IExtCheckControl, and descends into child controls, stopping at the
 * first failure. CheckInputText checks one string against the settings of an IExtTextControl:
 * fixed length first, then the character rules for its ExtTextType through one CheckType method,
 * then byte size. A failed length, character or format check shows a single message through
 * MessageManager and returns false. The message names the ExtTitleLabel text when a label is set
 * and uses a generic variant otherwise.
 */
using Welverix.Framework.Common;
using System;
using System.Windows.Forms;

namespace Welverix.Framework.Controls.Windows
{
    /// <summary>
    /// ExtControlのテキストボックスチェック処理
    /// </summary>
    public static class ExtControlCheck
    {
        #region public

        /// <summary>
        /// ExtControl基本チェック処理
        ///  Control.ControlCollection専用
        /// </summary>
        /// <param name="collection">チェックコレクション</param>
        /// <returns>チェック結果</returns>
        public static bool CheckControl(Control.ControlCollection collection)
        {
            // The collection is copied into a new array so the params overload can sort it in tab
            // order without reordering the collection itself; an empty collection gives an empty
            // array, and the overload then returns true.
            Control[] controls = new Control[collection.Count];
            collection.CopyTo(controls, 0);

            // Each nested container reaches this overload through the recursion below, so every
            // level of the control tree is sorted and checked on its own.
            return CheckControl(controls);
        }

        /// <summary>
        /// ExtControl基本チェック処理
        /// </summary>
        /// <param name="controls">チェック対象コントロール配列</param>
        /// <returns>チェック結果</returns>
        /// <remarks>
        /// 基本チェック
        ///  1.単項目チェック
        ///    ExtTextBoxの入力形式チェック
        /// 
        /// TabIndex順で再帰的にチェックを行う。
        /// </remarks>
        public static bool CheckControl(params Control[] controls)
        {
            // Both flags are local to this call, so each container level gets its own first
            // ExtCheckBox and first ExtRadioButton checked; a check box inside a child panel is
            // not suppressed by one already checked at the form level.
            bool checkedCheckBox = false;
            bool checkedRadioButton = false;
            // Array.Sort reorders the array in place, so when a caller passes its own array rather
            // than separate arguments, that array is left in the comparer's order afterwards. For
            // controls whose comparer keys come out as 2, 0, 1, the loop visits them in the order
            // 0, 1, 2.
            Array.Sort(controls, new CompareControlTabIndex());
            foreach (Control control in controls)
            {
                // A hidden or disabled control is skipped together with its whole subtree, because
                // the recursion into its children further down is also bypassed by this continue.
                if (!control.Visible || !control.Enabled)
                {
                    continue;
                }

                // A control that does not implement IExtCheckControl, such as a plain panel, gets
                // no check of its own, but its children are still visited by the recursion below.
                if (IsIExtCheckControl(control))
                {
                    // Only the first visible, enabled ExtCheckBox in sorted order at this level
                    // runs BaseCheck. For example, with three ExtCheckBox controls at TabIndex 0,
                    // 1 and 2 in one panel, only the one at 0 is checked; the others are passed
                    // over here but still have their children visited.
                    if (control is ExtCheckBox)
                    {
                        if (!checkedCheckBox)
                        {
                            // On failure this branch returns without calling Focus, unlike the
                            // general branch below, so focus stays wherever it was.
                            if (!((IExtCheckControl)control).BaseCheck())
                            {
                                // エラーがある場合は終了
                                return false;
                            }
                            // The flag is set only after a passing check; a failing check has
                            // already left the method, so the flag never records a failed control.
                            checkedCheckBox = true;
                        }
                    }
                    else if (control is ExtRadioButton)
                    {
                        // ExtRadioButton follows the same first-one-only rule as ExtCheckBox, with
                        // a separate flag, so one check box and one radio button can each be
                        // checked at the same level.
                        if (!checkedRadioButton)
                        {
                            // As with check boxes, a failure here returns false without moving
                            // focus.
                            if (!((IExtCheckControl)control).BaseCheck())
                            {
                                // エラーがある場合は終了
                                return false;
                            }
                            checkedRadioButton = true;
                        }
                    }
                    else
                    {
                        // Every other IExtCheckControl is checked on its own, with no limit on how
                        // many per level.
                        if (!((IExtCheckControl)control).BaseCheck())
                        {
                            // エラーがある場合は終了
                            control.Focus();
                            // Focus is moved to the failing control before returning, so the user
                            // lands on the field that was rejected; controls later in tab order
                            // are not checked.
                            return false;
                        }
                    }
                }

                // Recursion goes through the collection overload, so children are copied and
                // sorted by tab order on their own. The walk is depth first: a control's own
                // check, then its whole subtree, then the next sibling.
                if (control.Controls.Count > 0)
                {
                    // エラーがある場合は終了
                    if (!CheckControl(control.Controls))
                    {
                        // A failure anywhere in the subtree stops the whole walk, and false
                        // propagates up through every level of recursion to the first caller.
                        return false;
                    }
                }
            }

            // True is reached only when no checked control failed, which includes an empty array
            // or one where every control is hidden or disabled.
            return true;
        }

        #endregion

        #region internal

        /// <summary>
        /// 入力テキストチェック処理
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <param name="maxLength">文字数</param>
        /// <returns>チェック結果</returns>
        internal static bool CheckInputText(IExtTextControl iExtText, string target, int maxLength)
        {
            // 文字数のチェック
            if (iExtText.ExtIsCheckFixLength)
            {
                // The fixed-length check runs first and only when ExtIsCheckFixLength is set;
                // maxLength is both the required length passed to CheckUtil.IsFixLength and the
                // number shown in the message.
                if (!CheckUtil.IsFixLength(target, maxLength))
                {
                    // When ExtTitleLabel is set, the message names that label's text; otherwise a
                    // generic variant is shown. The same choice is made at every message site in
                    // this class.
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        // W011 receives the label text and maxLength as arguments, while the
                        // generic W012 below receives neither.
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W011",
                            iExtText.ExtTitleLabel.Text,
                            maxLength);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W012");
                    }

                    // Returning here skips both the type check and the byte-size check, so one
                    // call shows at most one message.
                    return false;
                }
            }

            // The flag starts false, so any ExtTextType value not handled by a case below leaves
            // it false, and the method returns false without showing any message.
            bool typeChecked = false;

            // Exactly one CheckType method runs per call, chosen by ExtTextType. Each one shows
            // its own message on failure, so this method only has to pass the result on.
            switch (iExtText.ExtTextType)
            {
                case InputType.Free:
                    // Free text gets only the forbidden-character and conversion checks; it has no
                    // format check.
                    typeChecked = CheckTypeFree(iExtText, target);
                    break;
                case InputType.WideCharacter:
                    // Wide-character input: the wide forbidden-character list, then conversion,
                    // then the IsWideCharacter format rule.
                    typeChecked = CheckTypeWideCharacter(iExtText, target);
                    break;
                case InputType.HalfCharacter:
                    // Half-width input: the half-width forbidden-character list, then the
                    // IsHalfCharacter format rule.
                    typeChecked = CheckTypeHalfCharacter(iExtText, target);
                    break;
                case InputType.Hiragana:
                    // Hiragana follows the same check pattern as wide characters, with
                    // IsHiraganaCharacter as the format rule.
                    typeChecked = CheckTypeHiragana(iExtText, target);
                    break;
                case InputType.Katakana:
                    // Katakana checks both the half-width and the wide forbidden-character lists,
                    // because either width passes its format rule.
                    typeChecked = CheckTypeKatakana(iExtText, target);
                    break;
                case InputType.WideKatakana:
                    // Wide katakana is checked against the wide lists only.
                    typeChecked = CheckTypeWideKatakana(iExtText, target);
                    break;
                case InputType.HalfKatakana:
                    // Half-width katakana is checked against the half-width list only.
                    typeChecked = CheckTypeHalfKatakana(iExtText, target);
                    break;
                case InputType.AlphabetNumber:
                    // Alphabetic and numeric input uses the half-width list and
                    // IsAlphabetNumberCharacter.
                    typeChecked = CheckTypeAlphabetNumber(iExtText, target);
                    break;
                case InputType.AlphabetNumberSign:
                    // Same as the previous case, but the format rule is
                    // IsAlphabetNumberSignCharacter.
                    typeChecked = CheckTypeAlphabetNumberSign(iExtText, target);
                    break;
                case InputType.Alphabet:
                    // Alphabetic input uses the half-width list and IsAlphabetCharacter.
                    typeChecked = CheckTypeAlphabet(iExtText, target);
                    break;
                case InputType.AlphabetSign:
                    // Same as the previous case, but the format rule is IsAlphabetSignCharacter.
                    typeChecked = CheckTypeAlphabetSign(iExtText, target);
                    break;
                case InputType.Decimal:
                    // Decimal input uses the half-width list and IsDecimalCharacter.
                    typeChecked = CheckTypeDecimal(iExtText, target);
                    break;
                case InputType.DecimalSign:
                    // Same as the previous case, but the format rule is IsDecimalSignCharacter.
                    typeChecked = CheckTypeDecimalSign(iExtText, target);
                    break;
                case InputType.Hex:
                    // Hex input uses the half-width list and IsHexCharacter.
                    typeChecked = CheckTypeHex(iExtText, target);
                    break;
                case InputType.Custom:
                    // Custom input checks both forbidden-character lists and then matches against
                    // the control's ExtCustomPattern.
                    typeChecked = CheckTypeCustom(iExtText, target);
                    break;
            }

            // A failed type check has already shown its message, so this only stops the byte-size
            // check from running and showing a second one.
            if (!typeChecked)
            {
                return false;
            }

            // バイトサイズのチェック
            if (iExtText.ExtIsCheckByteSize)
            {
                // The byte-size check runs last and only when ExtIsCheckByteSize is set. It uses
                // the same maxLength as the fixed-length check, so with both flags on, the one
                // value is used as both the required character count and the byte bound.
                if (!CheckUtil.IsByteSize(target, maxLength))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        // W013 takes the label text and maxLength, mirroring W011; the generic
                        // W014 below takes no arguments.
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W013",
                            iExtText.ExtTitleLabel.Text,
                            maxLength);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W014");
                    }

                    return false;
                }
            }

            // True means every check that is switched on passed; with no flags set, only the type
            // dispatch can still reject the input.
            return true;
        }

        /// <summary>
        /// IExtControlの比較
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>IExtControlかどうかの結果</returns>
        internal static bool IsIExtCheckControl(object obj)
        {
            // The is operator yields false for null, so a null argument returns false rather than
            // throwing.
            if (obj is IExtCheckControl)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region private

        /// <summary>
        /// 入力テキストのタイプチェック処理(自由)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeFree(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // The half-width and the wide forbidden-character lists are both consulted,
                // because free text can mix both widths; the || stops at the first list that finds
                // a match.
                if (CheckUtil.HasDisableHalfChars(target) ||
                    CheckUtil.HasDisableWideChars(target))
                {
                    // W007 receives the label text; W008 is the generic variant for a control with
                    // no title label.
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    // The forbidden-character failure returns before the conversion check, so only
                    // one message is shown.
                    return false;
                }

                // The conversion check runs only inside the ExtIsCheckDisableChar block; clearing
                // that flag turns off both the forbidden-character and the conversion checks.
                if (CheckUtil.HasConvertErrorWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        // The conversion failure uses the W009 and W010 pair, separate from the
                        // forbidden-character messages.
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W009",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W010");
                    }

                    return false;
                }
            }

            // With no format check for free text, this is reached whenever ExtIsCheckDisableChar
            // is off or both of its checks pass.
            return true;
        }

        /// <summary>
        /// 入力テキストのタイプチェック処理(全角)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeWideCharacter(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Only the wide forbidden-character list is consulted here, since the format rule
                // below admits only wide characters.
                if (CheckUtil.HasDisableWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }

                // The conversion check runs after the forbidden-character check, only while
                // ExtIsCheckDisableChar is set.
                if (CheckUtil.HasConvertErrorWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W009",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W010");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // The format check depends on its own flag, ExtIsCheckInputType, so it can run
                // even when the forbidden-character checks are off, and the reverse.
                if (!CheckUtil.IsWideCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        // Every format failure in this class uses the W019 and W020 pair, whatever
                        // the input type, so the message does not name the rule that was broken.
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }

        /// <summary>
        /// 入力テキストのタイプチェック処理(半角)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeHalfCharacter(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Half-width input is checked only against the half-width list, and there is no
                // conversion check in this method.
                if (CheckUtil.HasDisableHalfChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsHalfCharacter decides the format; a wide character anywhere in the text makes
                // the check fail.
                if (!CheckUtil.IsHalfCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }

        /// <summary>
        /// 入力テキストのタイプチェック処理(ひらがな)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeHiragana(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Hiragana uses the wide forbidden-character list, the same as the other
                // wide-character types.
                if (CheckUtil.HasDisableWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }

                // The conversion check applies here as for the other types that accept wide
                // characters.
                if (CheckUtil.HasConvertErrorWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W009",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W010");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsHiraganaCharacter is the format rule; it is reached only after the
                // forbidden-character checks have passed or been turned off.
                if (!CheckUtil.IsHiraganaCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }

        /// <summary>
        /// 入力テキストのタイプチェック処理(カタカナ)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeKatakana(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Both lists are consulted because katakana input may come in either width, the
                // same as for free text.
                if (CheckUtil.HasDisableHalfChars(target) ||
                    CheckUtil.HasDisableWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }

                // The conversion check is kept here as well, since wide katakana can pass the
                // format rule below.
                if (CheckUtil.HasConvertErrorWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W009",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W010");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsKatakanaCharacter is the format rule for this type.
                if (!CheckUtil.IsKatakanaCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }

        /// <summary>
        /// 入力テキストのタイプチェック処理(全角カタカナ)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeWideKatakana(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Only the wide list applies, matching the wide-only format rule below.
                if (CheckUtil.HasDisableWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }

                // The conversion check follows the forbidden-character check, as in the other wide
                // types.
                if (CheckUtil.HasConvertErrorWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W009",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W010");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsWideKatakanaCharacter is the format rule.
                if (!CheckUtil.IsWideKatakanaCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }
        /// <summary>
        /// 入力テキストのタイプチェック処理(半角カタカナ)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeHalfKatakana(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Only the half-width list applies, and there is no conversion check, as for the
                // other half-width types.
                if (CheckUtil.HasDisableHalfChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsHalfKatakanaCharacter is the format rule.
                if (!CheckUtil.IsHalfKatakanaCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }
        /// <summary>
        /// 入力テキストのタイプチェック処理(英数字)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeAlphabetNumber(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Alphabetic and numeric text is checked against the half-width list only.
                if (CheckUtil.HasDisableHalfChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsAlphabetNumberCharacter is the format rule; the sign variant of this type
                // calls IsAlphabetNumberSignCharacter instead.
                if (!CheckUtil.IsAlphabetNumberCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }
        /// <summary>
        /// 入力テキストのタイプチェック処理(英数字記号)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeAlphabetNumberSign(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // This uses the same half-width forbidden-character check as the other half-width
                // types.
                if (CheckUtil.HasDisableHalfChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsAlphabetNumberSignCharacter is the format rule, and it is the only step that
                // differs from the plain alphabetic-and-numeric check.
                if (!CheckUtil.IsAlphabetNumberSignCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }

        /// <summary>
        /// 入力テキストのタイプチェック処理(英字)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeAlphabet(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Half-width list only, as for the other half-width types.
                if (CheckUtil.HasDisableHalfChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsAlphabetCharacter is the format rule.
                if (!CheckUtil.IsAlphabetCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }

        /// <summary>
        /// 入力テキストのタイプチェック処理(英字記号)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeAlphabetSign(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Half-width list only, as for the other half-width types.
                if (CheckUtil.HasDisableHalfChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsAlphabetSignCharacter is the format rule, the only difference from the plain
                // alphabetic check.
                if (!CheckUtil.IsAlphabetSignCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }

        /// <summary>
        /// 入力テキストのタイプチェック処理(10進数)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeDecimal(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Half-width list only; decimal input has no wide-character or conversion check.
                if (CheckUtil.HasDisableHalfChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsDecimalCharacter is the format rule.
                if (!CheckUtil.IsDecimalCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }
        /// <summary>
        /// 入力テキストのタイプチェック処理(10進数記号含む)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeDecimalSign(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Half-width list only, the same as the plain decimal check.
                if (CheckUtil.HasDisableHalfChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsDecimalSignCharacter is the format rule, the only step that differs from the
                // plain decimal check.
                if (!CheckUtil.IsDecimalSignCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }

        /// <summary>
        /// 入力テキストのタイプチェック処理(16進数)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeHex(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Half-width list only; hex input has no conversion check.
                if (CheckUtil.HasDisableHalfChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // IsHexCharacter is the format rule.
                if (!CheckUtil.IsHexCharacter(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }
        /// <summary>
        /// 入力テキストのタイプチェック処理(独自)
        /// </summary>
        /// <param name="iExtText">IExtTextControl情報</param>
        /// <param name="target">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private static bool CheckTypeCustom(IExtTextControl iExtText, string target)
        {
            // 入力禁止文字の使用禁止
            if (iExtText.ExtIsCheckDisableChar)
            {
                // Both lists are consulted, as for free text, because the custom pattern may admit
                // either width.
                if (CheckUtil.HasDisableHalfChars(target) ||
                    CheckUtil.HasDisableWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W007",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W008");
                    }

                    return false;
                }

                // The conversion check runs here too, the same as for free text and katakana.
                if (CheckUtil.HasConvertErrorWideChars(target))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W009",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W010");
                    }

                    return false;
                }
            }

            // 入力値の入力形式チェック
            if (iExtText.ExtIsCheckInputType)
            {
                // The control's own ExtCustomPattern is passed as the rule, so this is the only
                // format check whose behaviour is set per control rather than fixed in CheckUtil.
                if (!CheckUtil.IsCustomCharacter(target, iExtText.ExtCustomPattern))
                {
                    if (!CheckUtil.IsNull(iExtText.ExtTitleLabel))
                    {
                        // As in the other type checks, this call passes the field name from the
                        // title label.
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W019",
                            iExtText.ExtTitleLabel.Text);
                    }
                    else
                    {
                        // The generic W020 is shown when no title label is set, the same as in
                        // every other format check.
                        MessageManager.ShowMessageBox(
                            MessageManager.MSG_SYSTEM_DIVISION,
                            "W020");
                    }

                    return false;
                }
            }

            // True when each enabled check passed or neither flag was set.
            return true;
        }

        #endregion

    }

}
