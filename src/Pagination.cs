/*
 * Tracks a one-based current page over a list of totalElem items and exposes the zero-based start
 * index and exclusive end index of that page, showing or hiding the two arrow objects to match.
 * The arrow click handlers keep the page within 1 to totalPages and then call PageChanged, which
 * recomputes the range and the arrow visibility.
 */
using UnityEngine;

/// <summary>
/// Classe para paginaçao de listas, os valores de passam por parametro nesta mesma ordem.
/// Retorna os valores em int para colocar em um for(var i = x.valuePagina1, i < x.valuePagina2, i++)
/// </summary>
public class Pagination : MonoBehaviour {

	private GameObject setaRight;
	private GameObject setaLeft;
	private int totalPages;
	private int currentPage;
	private int initalElement;
	private int finalElement;
	private int elemPerPage;
	private int totalElem;

	public Pagination (GameObject sRight, GameObject sLeft, int _elemPerPage, int _totalElem) {
		this.setaRight = sRight;
		this.setaLeft = sLeft;
		this.elemPerPage = _elemPerPage;
		this.totalElem = _totalElem;

		// Rounds up: 40 items at 15 per page gives 40 / 15 = 2 with remainder 10, so 3 pages.
		// elemPerPage must not be zero, since it is the divisor.
		this.totalPages = _totalElem / elemPerPage;
		if (_totalElem % elemPerPage > 0) {
			totalPages++;
		}
		this.currentPage = 1;
		// Starts on page 1 with only the left arrow hidden; the right arrow keeps its scene state
		// until PageChanged runs.
		this.setaLeft.SetActive(false);
		this.initalElement = 0;
		this.finalElement = elemPerPage;
		if (finalElement > totalElem) {
			finalElement = totalElem;
		}
	}

	public int InitalElement {
        get { return initalElement; }
        set { initalElement = value; }
    }
	public int FinalElement {
        get { return finalElement; }
        set { finalElement = value; }
    }

	public void PageChanged () {
		if (this.currentPage == this.totalPages) {
			this.setaRight.SetActive(false);
		} else {
			this.setaRight.SetActive(true);
		}
		if (this.currentPage == 1) {
			this.setaLeft.SetActive(false);
		} else {
			this.setaLeft.SetActive(true);
		}
		// With one page or none, both arrows hide, overriding the checks above.
		if (totalPages <= 1) {
			this.setaLeft.SetActive(false);
			this.setaRight.SetActive(false);
		}

		// Trace for 40 items at 15 per page on page 3: the end of 45 is clamped to 40 and the
		// start is 45 - 15 = 30, giving indexes 30 to 39.
		this.finalElement = currentPage * elemPerPage; 	// 2 * 15
		if (finalElement > totalElem) {								
			finalElement = totalElem;
		}
 		this.initalElement = (currentPage * elemPerPage) - elemPerPage; // 2 * 15 - 15
	}

	public void ClickSetaRight() {
		currentPage++;
		if (currentPage > totalPages) {
			currentPage = totalPages;
		}
		PageChanged();
	}
	public void ClickSetaLeft() {
		currentPage--;
		if (currentPage < 1) {
			currentPage = 1;
		}
		PageChanged();
	}

}
