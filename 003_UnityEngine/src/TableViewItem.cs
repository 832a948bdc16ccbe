/*
 * A row in the table list. UpdateUI stores the Table, shows the VIP marker only for VIP tables,
 * writes the given list number and player count, and resets the toggle to off. GetTable returns
 * the stored table so JoinTable can read its id, blind and VIP flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class TableViewItem : MonoBehaviour {
    public Text TableName, PlayersCount;
    public Transform VIPTransform;
    public ClickToggle Selector;
    Table table;

    public void UpdateUI(int index, Table table) {
        this.table = table;
        if (!table.VIPTable) {
            VIPTransform.gameObject.SetActive(false);
        } else {
            VIPTransform.gameObject.SetActive(true);
        }
        TableName.text = index.ToString();
        PlayersCount.text = table.NumPlayers.ToString();
        Selector.isOn = false;
    }

    public Table GetTable() {
        return table;
    }
}
