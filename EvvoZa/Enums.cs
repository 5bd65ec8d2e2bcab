/// <summary>
/// Metric prefixes mostly valued by their power-of-ten exponent, e.g. k = 3 and μ = -6, followed by
/// measurement unit symbols.
/// </summary>
public enum EnumPrefix
{
    T = 12,

    G = 9,

    M = 6,

    k = 3,

    d = 2,

    NaN = 0,

    m = -3,

    n = -9,

    μ = -6,

    p = -12
}


public enum EnumUnit{

    A,
    V,
    m,
    s,
    Ω,
    W,
    VA,
    Hz,
    var,
    lx,
    Lx,
    Ом,
    Ωm,
    c,
    cd_m2,
    W_m2,
    C,
    H,
    S,
    F,
    percent,
    degre,
    NaN
}
