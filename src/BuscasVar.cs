/*
 * Plain serializable record of five values. The constructor stores them as given and the
 * properties read and write them with no checks.
 */
using UnityEngine;

/// <summary>
/// Marks the class serializable, so serializers that honour the attribute include its private
/// fields.
/// </summary>
[System.Serializable]
public class BuscasVar {

    private int buscaTime;
    private int buscaReward;
    private int buscaCurrency;
    private int buscaAd;
    private System.DateTime buscaStarted;

    /// <summary>
    /// Values are stored unchanged. buscaStarted is a DateTime value, so later changes to the
    /// caller's variable do not affect it.
    /// </summary>
    public BuscasVar(int buscaTime, int buscaReward, int buscaCurrency, int buscaAd, System.DateTime buscaStarted) {
        this.buscaTime = buscaTime;
        this.buscaReward = buscaReward;
        this.buscaCurrency = buscaCurrency;
        this.buscaAd = buscaAd;
        this.buscaStarted = buscaStarted;

    }

    public int BuscaReward
    {
        get
        {
            return buscaReward;
        }

        set
        {
            buscaReward = value;
        }
    }

    public int BuscaTime
    {
        get
        {
            return buscaTime;
        }

        set
        {
            buscaTime = value;
        }
    }

    public System.DateTime BuscaStarted
    {
        get
        {
            return buscaStarted;
        }

        set
        {
            buscaStarted = value;
        }
    }

    public int BuscaCurrency
    {
        get
        {
            return buscaCurrency;
        }

        set
        {
            buscaCurrency = value;
        }
    }

    public int BuscaAd
    {
        get
        {
            return buscaAd;
        }

        set
        {
            buscaAd = value;
        }
    }
}
