/*
 * Declares the assembler's enums: address classes, argument kinds and syntax-help modes. Only the
 * first member of AddressClass and SyntaxHelpType is given an explicit value, so every later
 * member takes the next integer in declaration order.
 */
namespace AsicSimSuite.AsicAsm {
    public enum AddressClass {
        /// <summary>
        /// None is zero, which is also the value of an AddressClass field that was never assigned.
        /// </summary>
        None = 0,
        CodeRamRelative,
        CodeRamAbsolute,
        DataRamAbsolute
    }

    public enum ArgumentType {
        h1,
        h2,
        h2_1,
        h3,

        dorh1,
        dorh2,
        dorh2_1,
        dorh3,

        dec,

        b1,
        b2,
        b3,

        always,
        nextline,
        st,

        dorh5bit,
        dorh2bit,
        dorh10bit,

        num_1bit,
        num_2bit,
        num_3bit,
        num_4bit,
        num_5bit,
        num_6bit,
        num_7bit,
        num_8bit,
        num_9bit,
        num_10bit,
        num_12bit,

        enum_1bit,
        enum_2bit,
        enum_3bit,
        enum_4bit,
        enum_5bit,
        enum_6bit
    }

    public enum SyntaxHelpType {
        Full = 0,
        Short,
        Argument,
        /// <summary>
        /// All and Arguments are aliases for Full and Argument, so comparisons cannot tell them
        /// apart, and a switch cannot list both names of a pair as case labels.
        /// </summary>
        All = Full,
        Arguments = Argument
    }
}
