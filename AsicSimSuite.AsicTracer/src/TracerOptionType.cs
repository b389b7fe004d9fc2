namespace AsicSimSuite.AsicTracer {
    /// <summary>
    /// The tracer's options, named as typed after the '/' (metadata is the positional argument).
    /// </summary>
    public enum TracerOptionType {
        sf,
        f,
        m,
        dev,
        conf,
        h,
        ver,
        r,
        metadata,
        s,
        def,
        t,
        st,
        i,
        w1,
        w2,
        w3,
        w4,
        w5,
        w6,
        e,
        sw,
        d,
        a,
        jr1,
        jr2,
        x,
        ic,
        ov,
        xo,
        rd,
        nodate,
        on
    }
}
