/*
 * Lays out played cards in one column per suit, placing each card by its figure value.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrixTable : MonoBehaviour {

    public CanvasGroup Group;
    public List<Transform> SuitesCardsContainers;

    private const int DISTANCE_BETWEEN_CARDS_V = 21;
    private const int Y_OFFSET = 190;

    public void AddCard(GameCard card, bool animated) {
        int figure = card.Figure;
        int suite = card.Suite;
        card.transform.SetParent(SuitesCardsContainers[suite]);
        // Figures above 11 are moved to the first place in the container's child order.
        if (figure > 11) {
            card.transform.SetAsFirstSibling();
        }
        // Each figure step is 21 units, so figure 14 lands at 169 and figure 2 at -83.
        float yPos = DISTANCE_BETWEEN_CARDS_V * (figure - 15) + Y_OFFSET;
        card.transform.localPosition = new Vector3(0, yPos, 0);
        card.gameObject.SetActive(true);
        // After figure 14, which the first-sibling move made child 0, the first three children
        // drop by 30, 20 and 10, so the new card ends at 139. The container needs at least three
        // children.
        if (card.Figure == 14) {
            Transform cardsContainer = SuitesCardsContainers[suite];
            for (int i = 0; i < 3; i++) {
                Transform placedCard = cardsContainer.GetChild(i);
                float newY = placedCard.localPosition.y - 10 * (3 - i);
                if (animated) {
                    TweenAnimator.AddAnimation(new LocalPositionTweenAnimation(placedCard,
                        new Vector3(placedCard.localPosition.x, newY, placedCard.localPosition.z), 1f));
                } else {
                    placedCard.localPosition = new Vector3(placedCard.localPosition.x, newY, placedCard.localPosition.z);
                }
            }
        }
    }
}
