using System;

namespace CalvaVik.SetupSystem.SS00001
{
    /// <summary>
    /// String 을 포장한 클래스(String을 상속 받을 수 없기 때문)
    /// </summary>
    public class StringWrapper
    {
        /// <summary>
        /// 포장된 string
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// 동등의 기준을 정의 한다.(내부 string 의 대소문자 구분하는 기준) - 컬렉션에서 이 아이템을 찾을 때 사용된다.
        /// </summary>
        /// <param name="obj">비교할 객체</param>
        /// <returns>     
        /// 이 인스턴스가 <paramref name="obj"/>와(과) 값이 같으면 true이고, 그렇지 않으면 false입니다.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Null or any other type compares as not equal.
            return obj is StringWrapper && this.Equals((StringWrapper)obj);
        }

        /// <summary>
        /// Hash 코드 얻기 - 컬렉션에서 이 아이템을 찾을 때 사용된다.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// This wrapped Value의 문자열 표현 Return.
        /// </summary>
        /// <returns>The string representation of this wrapped Value. </returns>
        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// 다른 StringWrapper class와 비교하여 같은지 여부 반환.(내부 string 의 대소문자 구분하는 기준)
        /// </summary>
        /// <param name="other">비교 class</param>
        /// <returns>같은지 여부</returns>
        public bool Equals(StringWrapper other)
        {
            // Ordinal, case-sensitive comparison. Calling this with a null argument throws.
            return this.Value == other.Value;
        }

        /// <summary>
        /// 주어진 StringWrapper의 내부 문자열을 return 한다.
        /// </summary>
        /// <param name="strWrapper">a StringWrapper instance</param>
        /// <returns>내부 문자열</returns>
        public static implicit operator string(StringWrapper strWrapper)
        {
            return strWrapper.Value;
        }

        /// <summary>
        /// StringWrapper 생성자
        /// </summary>
        /// <param name="wrapStr">initialize with a string to wrap</param>
        protected StringWrapper(string wrapStr)
        {
            this.Value = wrapStr;
        }
    }
}
