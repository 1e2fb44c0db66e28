(function () {
    var table = document.getElementById('GbjlTeamTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlTeam/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlTeam/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-team/all-list',
        filterForm: '#GbjlTeamFilterForm',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            'name',
            'description'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlTeamButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
